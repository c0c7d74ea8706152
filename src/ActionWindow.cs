/*
 * Applies one edit to a single player rating, with one handler per rating. Each handler fetches
 * the player's technical, goalkeeping or mental rating group and reads the current sbyte value
 * through a getter holder. It passes that value, with the handler's AttributeIndex, its Kind and a
 * nullable limit, to the owning ActionWindow's AdjustRating, then writes the
 * result back through a paired setter holder. The handlers keep no state of their own and rely on
 * the Owner, AttributeIndex and Kind members of AttributeClickHandlers. Which rating a handler
 * edits depends only on its getter and setter pair. Warning 1591 (missing XML comments) is turned
 * off for the file and restored at its end.
 */
#pragma warning disable 1591

namespace App2 {
    
    
    internal sealed partial class ActionWindow : FMRTE_GUI.PopupWindow, System.Windows.Markup.IComponentConnector {
        
        private sealed partial class AttributeClickHandlers {

            /// <summary>
            /// Reads through TechnicalFirstTouchReader and writes through TechnicalFirstTouchSetter.
            /// Every handler below has the same steps in the same order, so this one serves as the
            /// template. C# evaluates arguments left to right, so the setter call fetches the
            /// group, then runs the computation, then writes. The current value is therefore always
            /// read before anything is written.
            /// </summary>
            internal void ApplyTechnicalRatingFirst(FMRTE_Framework.GameObjects.Player player) {
                // This group is the write target. The read on the next line calls the same
                // accessor again on the same player, so the accessor runs twice per handler.
                FMRTE_Framework.GameObjects.TechnicalAttributes attributes = PlayerSkillList.Fetch(player);
                // The computation is an instance method of the owning window. If Owner is null,
                // the computation call below throws NullReferenceException and the setter is never
                // reached.
                ActionWindow window = this.Owner;
                // No cast is needed here, so the getter returns sbyte or a type with an implicit
                // conversion to it; the computation receives a value in -128..127.
                sbyte currentValue = TechnicalFirstTouchReader.Fetch(PlayerSkillList.Fetch(player));
                // An explicit narrowing cast. In an unchecked context, an AttributeIndex outside
                // -128..127 wraps instead of failing: 200 arrives as -56, while 5 stays 5.
                sbyte index = ((sbyte)(this.AttributeIndex));
                // Kind is copied at call time, so changing it between clicks changes how the next
                // edit is computed.
                PlayMode mode = this.Kind;
                // The limit starts as null, with no value.
                System.Nullable<int> limit = default(System.Nullable<int>);
                // Passed by ref, so the helper can replace the null before the limit reaches the
                // computation. Every handler builds its limit this same way, so no handler passes
                // a bound of its own.
                NullableIntResetter.ResetToDefault(ref limit);
                // The computed value goes straight to the setter with no comparison or clamping in
                // this method. The setter runs even when the result equals the old rating.
                TechnicalFirstTouchSetter.Write(attributes, window.AdjustRating(currentValue, index, mode, limit));
            }

            /// <summary>
            /// Reads through TechnicalFreekicksReader and writes through TechnicalFreekicksSetter. The getter and setter names
            /// share nothing, so this pairing is the only place that ties the two to the same
            /// rating slot.
            /// </summary>
            internal void ApplyTechnicalRatingSecond(FMRTE_Framework.GameObjects.Player player) {
                FMRTE_Framework.GameObjects.TechnicalAttributes attributes = PlayerSkillList.Fetch(player);
                ActionWindow window = this.Owner;
                sbyte currentValue = TechnicalFreekicksReader.Fetch(PlayerSkillList.Fetch(player));
                sbyte index = ((sbyte)(this.AttributeIndex));
                PlayMode mode = this.Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                TechnicalFreekicksSetter.Write(attributes, window.AdjustRating(currentValue, index, mode, limit));
            }
            
            /// <summary>
            /// Reads through TechnicalHeadingReader and writes through TechnicalHeadingSetter. AttributeIndex
            /// and Kind are read fresh on every call, so later changes to them take effect without
            /// rebuilding the handler.
            /// </summary>
            internal void ApplyTechnicalRatingThird(FMRTE_Framework.GameObjects.Player player) {
                FMRTE_Framework.GameObjects.TechnicalAttributes attributes = PlayerSkillList.Fetch(player);
                ActionWindow window = this.Owner;
                sbyte currentValue = TechnicalHeadingReader.Fetch(PlayerSkillList.Fetch(player));
                sbyte index = ((sbyte)(this.AttributeIndex));
                PlayMode mode = this.Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                TechnicalHeadingSetter.Write(attributes, window.AdjustRating(currentValue, index, mode, limit));
            }
            
            /// <summary>
            /// Reads through SingletonThirtySix and writes through TechnicalLongShotsSetter. The handler
            /// returns nothing, so a caller can't tell from it what value was written.
            /// </summary>
            internal void ApplyTechnicalRatingFourth(FMRTE_Framework.GameObjects.Player player) {
                FMRTE_Framework.GameObjects.TechnicalAttributes attributes = PlayerSkillList.Fetch(player);
                ActionWindow window = this.Owner;
                sbyte currentValue = SingletonThirtySix.Fetch(PlayerSkillList.Fetch(player));
                sbyte index = ((sbyte)(this.AttributeIndex));
                PlayMode mode = this.Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                TechnicalLongShotsSetter.Write(attributes, window.AdjustRating(currentValue, index, mode, limit));
            }
            
            /// <summary>
            /// Reads through TechnicalLongThrowsReader and writes through TechnicalLongThrowsSetter. Nothing here catches
            /// exceptions, so a failure in the accessor, getter, computation or setter propagates
            /// to whoever invoked the handler.
            /// </summary>
            internal void ApplyTechnicalRatingFifth(FMRTE_Framework.GameObjects.Player player) {
                FMRTE_Framework.GameObjects.TechnicalAttributes attributes = PlayerSkillList.Fetch(player);
                ActionWindow window = this.Owner;
                sbyte currentValue = TechnicalLongThrowsReader.Fetch(PlayerSkillList.Fetch(player));
                sbyte index = ((sbyte)(this.AttributeIndex));
                PlayMode mode = this.Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                TechnicalLongThrowsSetter.Write(attributes, window.AdjustRating(currentValue, index, mode, limit));
            }
            
            /// <summary>
            /// Reads through TechnicalMarkingReader and writes through SingletonTwentyEight. The player
            /// argument isn't checked here and goes as is to the group accessor.
            /// </summary>
            internal void ApplyTechnicalRatingSixth(FMRTE_Framework.GameObjects.Player player) {
                FMRTE_Framework.GameObjects.TechnicalAttributes attributes = PlayerSkillList.Fetch(player);
                ActionWindow window = this.Owner;
                sbyte currentValue = TechnicalMarkingReader.Fetch(PlayerSkillList.Fetch(player));
                sbyte index = ((sbyte)(this.AttributeIndex));
                PlayMode mode = this.Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                SingletonTwentyEight.Write(attributes, window.AdjustRating(currentValue, index, mode, limit));
            }
            
            /// <summary>
            /// Reads through TechnicalPassingReader and writes through TechnicalPassingSetter. No range
            /// check happens in this method, so any limit on legal ratings must come from the
            /// computation, the limit or the setter.
            /// </summary>
            internal void ApplyTechnicalRatingSeventh(FMRTE_Framework.GameObjects.Player player) {
                FMRTE_Framework.GameObjects.TechnicalAttributes attributes = PlayerSkillList.Fetch(player);
                ActionWindow window = this.Owner;
                sbyte currentValue = TechnicalPassingReader.Fetch(PlayerSkillList.Fetch(player));
                sbyte index = ((sbyte)(this.AttributeIndex));
                PlayMode mode = this.Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                TechnicalPassingSetter.Write(attributes, window.AdjustRating(currentValue, index, mode, limit));
            }
            
            /// <summary>
            /// Reads through TechnicalPenaltyTakingReader and writes through TechnicalPenaltyTakingSetter. Each call handles
            /// exactly one player, so editing several players takes one call per player, each
            /// starting from that player's own current value.
            /// </summary>
            internal void ApplyTechnicalRatingEighth(FMRTE_Framework.GameObjects.Player player) {
                FMRTE_Framework.GameObjects.TechnicalAttributes attributes = PlayerSkillList.Fetch(player);
                ActionWindow window = this.Owner;
                sbyte currentValue = TechnicalPenaltyTakingReader.Fetch(PlayerSkillList.Fetch(player));
                sbyte index = ((sbyte)(this.AttributeIndex));
                PlayMode mode = this.Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                TechnicalPenaltyTakingSetter.Write(attributes, window.AdjustRating(currentValue, index, mode, limit));
            }
            
            /// <summary>
            /// Reads through TacklingRatingReader and writes through
            /// TechnicalTacklingSetter. Both take the rating group rather than the player, which
            /// is why the read wraps its argument in the group accessor.
            /// </summary>
            internal void ApplyTechnicalRatingNinth(FMRTE_Framework.GameObjects.Player player) {
                FMRTE_Framework.GameObjects.TechnicalAttributes attributes = PlayerSkillList.Fetch(player);
                ActionWindow window = this.Owner;
                sbyte currentValue = TacklingRatingReader.Fetch(PlayerSkillList.Fetch(player));
                sbyte index = ((sbyte)(this.AttributeIndex));
                PlayMode mode = this.Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                TechnicalTacklingSetter.Write(attributes, window.AdjustRating(currentValue, index, mode, limit));
            }
            
            /// <summary>
            /// Reads through TechnicalTechniqueReader and writes through TechnicalTechniqueSetter. This is the
            /// last of the ten technical handlers.
            /// </summary>
            internal void ApplyTechnicalRatingTenth(FMRTE_Framework.GameObjects.Player player) {
                FMRTE_Framework.GameObjects.TechnicalAttributes attributes = PlayerSkillList.Fetch(player);
                ActionWindow window = this.Owner;
                sbyte currentValue = TechnicalTechniqueReader.Fetch(PlayerSkillList.Fetch(player));
                sbyte index = ((sbyte)(this.AttributeIndex));
                PlayMode mode = this.Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                TechnicalTechniqueSetter.Write(attributes, window.AdjustRating(currentValue, index, mode, limit));
            }
            
            /// <summary>
            /// Goalkeeping handlers get their group from GoalkeepingGroupOfPlayer, which yields
            /// GoalKeeperAttributes. GoalkeepingAerialAbilityReader reads and GoalkeeperAerialAbilitySetter writes, both
            /// receiving that group rather than a technical one.
            /// </summary>
            internal void ApplyGoalKeeperRatingFirst(FMRTE_Framework.GameObjects.Player player) {
                FMRTE_Framework.GameObjects.GoalKeeperAttributes attributes = GoalkeepingGroupOfPlayer.Fetch(player);
                ActionWindow window = this.Owner;
                sbyte currentValue = GoalkeepingAerialAbilityReader.Fetch(GoalkeepingGroupOfPlayer.Fetch(player));
                sbyte index = ((sbyte)(this.AttributeIndex));
                PlayMode mode = this.Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                GoalkeeperAerialAbilitySetter.Write(attributes, window.AdjustRating(currentValue, index, mode, limit));
            }
            
            /// <summary>
            /// Reads through GoalkeeperCommandOfAreaReader and writes through
            /// GoalkeeperCommandOfAreaSetter. The one computation method serves every group and sees
            /// only the value, index, mode and limit, never which rating the value came from.
            /// </summary>
            internal void ApplyGoalKeeperRatingSecond(FMRTE_Framework.GameObjects.Player player) {
                FMRTE_Framework.GameObjects.GoalKeeperAttributes attributes = GoalkeepingGroupOfPlayer.Fetch(player);
                ActionWindow window = this.Owner;
                sbyte currentValue = GoalkeeperCommandOfAreaReader.Fetch(GoalkeepingGroupOfPlayer.Fetch(player));
                sbyte index = ((sbyte)(this.AttributeIndex));
                PlayMode mode = this.Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                GoalkeeperCommandOfAreaSetter.Write(attributes, window.AdjustRating(currentValue, index, mode, limit));
            }
            
            /// <summary>
            /// Reads through GoalkeepingCommunicationReader and writes through GoalkeeperCommunicationSetter. Nothing is cached between
            /// clicks, so an edit made elsewhere since the last click is the starting point for
            /// this one.
            /// </summary>
            internal void ApplyGoalKeeperRatingThird(FMRTE_Framework.GameObjects.Player player) {
                FMRTE_Framework.GameObjects.GoalKeeperAttributes attributes = GoalkeepingGroupOfPlayer.Fetch(player);
                ActionWindow window = this.Owner;
                sbyte currentValue = GoalkeepingCommunicationReader.Fetch(GoalkeepingGroupOfPlayer.Fetch(player));
                sbyte index = ((sbyte)(this.AttributeIndex));
                PlayMode mode = this.Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                GoalkeeperCommunicationSetter.Write(attributes, window.AdjustRating(currentValue, index, mode, limit));
            }
            
            /// <summary>
            /// Reads through GoalkeeperEccentricityReader and writes through GoalkeeperEccentricitySetter. Swapping this getter
            /// or setter for another would make the handler read one rating and overwrite a
            /// different one.
            /// </summary>
            internal void ApplyGoalKeeperRatingFourth(FMRTE_Framework.GameObjects.Player player) {
                FMRTE_Framework.GameObjects.GoalKeeperAttributes attributes = GoalkeepingGroupOfPlayer.Fetch(player);
                ActionWindow window = this.Owner;
                sbyte currentValue = GoalkeeperEccentricityReader.Fetch(GoalkeepingGroupOfPlayer.Fetch(player));
                sbyte index = ((sbyte)(this.AttributeIndex));
                PlayMode mode = this.Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                GoalkeeperEccentricitySetter.Write(attributes, window.AdjustRating(currentValue, index, mode, limit));
            }
            
            /// <summary>
            /// Reads through GoalkeeperHandlingReader and writes through GoalkeeperHandlingSetter. The handler needs an
            /// AttributeClickHandlers instance whose Owner, AttributeIndex and Kind are already set
            /// when it is called.
            /// </summary>
            internal void ApplyGoalKeeperRatingFifth(FMRTE_Framework.GameObjects.Player player) {
                FMRTE_Framework.GameObjects.GoalKeeperAttributes attributes = GoalkeepingGroupOfPlayer.Fetch(player);
                ActionWindow window = this.Owner;
                sbyte currentValue = GoalkeeperHandlingReader.Fetch(GoalkeepingGroupOfPlayer.Fetch(player));
                sbyte index = ((sbyte)(this.AttributeIndex));
                PlayMode mode = this.Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                GoalkeeperHandlingSetter.Write(attributes, window.AdjustRating(currentValue, index, mode, limit));
            }
            
            /// <summary>
            /// Reads through GoalkeepingKickingReader and writes through SingletonFiftyEight. A handler for
            /// a new rating would copy this shape and change only the getter, the setter and, where
            /// needed, the group accessor.
            /// </summary>
            internal void ApplyGoalKeeperRatingSixth(FMRTE_Framework.GameObjects.Player player) {
                FMRTE_Framework.GameObjects.GoalKeeperAttributes attributes = GoalkeepingGroupOfPlayer.Fetch(player);
                ActionWindow window = this.Owner;
                sbyte currentValue = GoalkeepingKickingReader.Fetch(GoalkeepingGroupOfPlayer.Fetch(player));
                sbyte index = ((sbyte)(this.AttributeIndex));
                PlayMode mode = this.Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                SingletonFiftyEight.Write(attributes, window.AdjustRating(currentValue, index, mode, limit));
            }
            
            /// <summary>
            /// Reads through SingletonSixtySix and writes through GoalkeeperOneOnOnesSetter. One instance
            /// uses the same mode and index for all its handlers, so the same edit applies to
            /// whichever rating is clicked.
            /// </summary>
            internal void ApplyGoalKeeperRatingSeventh(FMRTE_Framework.GameObjects.Player player) {
                FMRTE_Framework.GameObjects.GoalKeeperAttributes attributes = GoalkeepingGroupOfPlayer.Fetch(player);
                ActionWindow window = this.Owner;
                sbyte currentValue = SingletonSixtySix.Fetch(GoalkeepingGroupOfPlayer.Fetch(player));
                sbyte index = ((sbyte)(this.AttributeIndex));
                PlayMode mode = this.Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                GoalkeeperOneOnOnesSetter.Write(attributes, window.AdjustRating(currentValue, index, mode, limit));
            }
            
            /// <summary>
            /// Reads through GoalkeeperReflexesReader and writes through GoalkeeperReflexesSetter. The computed
            /// value isn't kept in a local, so inspecting it here would need a variable between the
            /// computation and the write.
            /// </summary>
            internal void ApplyGoalKeeperRatingEighth(FMRTE_Framework.GameObjects.Player player) {
                FMRTE_Framework.GameObjects.GoalKeeperAttributes attributes = GoalkeepingGroupOfPlayer.Fetch(player);
                ActionWindow window = this.Owner;
                sbyte currentValue = GoalkeeperReflexesReader.Fetch(GoalkeepingGroupOfPlayer.Fetch(player));
                sbyte index = ((sbyte)(this.AttributeIndex));
                PlayMode mode = this.Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                GoalkeeperReflexesSetter.Write(attributes, window.AdjustRating(currentValue, index, mode, limit));
            }
            
            /// <summary>
            /// Reads through GoalkeeperRushingOutReader and writes through GoalkeeperRushingOutSetter. The read and the write
            /// both go through GoalkeepingGroupOfPlayer on the same player.
            /// </summary>
            internal void ApplyGoalKeeperRatingNinth(FMRTE_Framework.GameObjects.Player player) {
                FMRTE_Framework.GameObjects.GoalKeeperAttributes attributes = GoalkeepingGroupOfPlayer.Fetch(player);
                ActionWindow window = this.Owner;
                sbyte currentValue = GoalkeeperRushingOutReader.Fetch(GoalkeepingGroupOfPlayer.Fetch(player));
                sbyte index = ((sbyte)(this.AttributeIndex));
                PlayMode mode = this.Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                GoalkeeperRushingOutSetter.Write(attributes, window.AdjustRating(currentValue, index, mode, limit));
            }
            
            /// <summary>
            /// Reads through TendencyToPunchRatingReader and writes through GoalkeeperTendencyToPunchSetter,
            /// following the same read, compute and write order.
            /// </summary>
            internal void ApplyGoalKeeperRatingTenth(FMRTE_Framework.GameObjects.Player player) {
                FMRTE_Framework.GameObjects.GoalKeeperAttributes attributes = GoalkeepingGroupOfPlayer.Fetch(player);
                ActionWindow window = this.Owner;
                sbyte currentValue = TendencyToPunchRatingReader.Fetch(GoalkeepingGroupOfPlayer.Fetch(player));
                sbyte index = ((sbyte)(this.AttributeIndex));
                PlayMode mode = this.Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                GoalkeeperTendencyToPunchSetter.Write(attributes, window.AdjustRating(currentValue, index, mode, limit));
            }
            
            /// <summary>
            /// Reads through GoalkeeperThrowingReader and writes through GoalkeeperThrowingSetter. This is the
            /// eleventh goalkeeping handler, one more than the technical set.
            /// </summary>
            internal void ApplyGoalKeeperRatingEleventh(FMRTE_Framework.GameObjects.Player player) {
                FMRTE_Framework.GameObjects.GoalKeeperAttributes attributes = GoalkeepingGroupOfPlayer.Fetch(player);
                ActionWindow window = this.Owner;
                sbyte currentValue = GoalkeeperThrowingReader.Fetch(GoalkeepingGroupOfPlayer.Fetch(player));
                sbyte index = ((sbyte)(this.AttributeIndex));
                PlayMode mode = this.Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                GoalkeeperThrowingSetter.Write(attributes, window.AdjustRating(currentValue, index, mode, limit));
            }
            
            /// <summary>
            /// Mental handlers get a MentalAttributes group from PlayerMentalAttributesReader.
            /// MentalAggressionReader reads and MentalAggressionSetter writes.
            /// </summary>
            internal void ApplyMentalRatingFirst(FMRTE_Framework.GameObjects.Player player) {
                FMRTE_Framework.GameObjects.MentalAttributes attributes = PlayerMentalAttributesReader.Fetch(player);
                ActionWindow window = this.Owner;
                sbyte currentValue = MentalAggressionReader.Fetch(PlayerMentalAttributesReader.Fetch(player));
                sbyte index = ((sbyte)(this.AttributeIndex));
                PlayMode mode = this.Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                MentalAggressionSetter.Write(attributes, window.AdjustRating(currentValue, index, mode, limit));
            }
            
            /// <summary>
            /// Reads through MentalAnticipationReader and writes through MentalAnticipationSetter. This is the second
            /// and last mental handler, and it shares the same Owner, index, mode and limit
            /// handling as all the others.
            /// </summary>
            internal void ApplyMentalRatingSecond(FMRTE_Framework.GameObjects.Player player) {
                FMRTE_Framework.GameObjects.MentalAttributes attributes = PlayerMentalAttributesReader.Fetch(player);
                ActionWindow window = this.Owner;
                sbyte currentValue = MentalAnticipationReader.Fetch(PlayerMentalAttributesReader.Fetch(player));
                sbyte index = ((sbyte)(this.AttributeIndex));
                PlayMode mode = this.Kind;
                System.Nullable<int> limit = default(System.Nullable<int>);
                NullableIntResetter.ResetToDefault(ref limit);
                MentalAnticipationSetter.Write(attributes, window.AdjustRating(currentValue, index, mode, limit));
            }
        }
    }
}

#pragma warning restore 1591
