/*
 * Builds a static list of positions for a tactics editor, once per application domain, with each
 * position pairing a role with per-duty lists of attribute tags. The static constructor creates
 * the list and then runs each builder in a fixed sequence. Every builder makes one PositionDuties,
 * sets its role through PositionAssigner, fills duty entries in the dictionary DutyLookup returns
 * for it, and appends the position to the list last. The call sequence fixes the order of
 * Positions, so reordering the calls reorders the list.
 */
namespace App2 {
    internal sealed partial class RoleSetup {
        /// <summary>
        /// Shared by all instances and filled only by the static constructor; each builder shown
        /// appends exactly one entry to its end.
        /// </summary>
        internal static System.Collections.Generic.List<PositionDuties> Positions;
        /// <summary>
        /// Runs once, before the first use of RoleSetup. If any builder throws, the runtime raises
        /// a TypeInitializationException and every later use of the type fails the same way, so an
        /// error in one position makes the whole list unavailable.
        /// </summary>
        static RoleSetup() {
            // Must run before any builder, since each builder calls Positions.Add and would throw
            // NullReferenceException on an unassigned field.
            Positions = new System.Collections.Generic.List<PositionDuties>();
            RegisterFirstLayout();
            RegisterSecondLayout();
            AddFirstRoster();
            AddSecondRoster();
            BuildFirstRole();
            BuildSecondRole();
            BuildThirdRole();
            AddSeatOne();
            AddSeatTwo();
            AddSeatThree();
            AddSeatFour();
            BuildFirstLoadout();
            BuildSecondLoadout();
            BuildThirdLoadout();
            BuildFourthLoadout();
            BuildFirstRoleSet();
            BuildSecondRoleSet();
            BuildThirdRoleSet();
            RegisterFormationOne();
            RegisterFormationTwo();
            RegisterFormationThree();
            RegisterFormationFour();
            AddPrimaryRoleSetup();
            AddSecondaryRoleSetup();
            AddTertiaryRoleSetup();
            AddQuaternaryRoleSetup();
            AddQuinaryRoleSetup();
            SeedFirstPosition();
            SeedSecondPosition();
            SeedThirdPosition();
            SeedFourthPosition();
            CreateFirstPosition();
            CreateSecondPosition();
            CreateThirdPosition();
            SeedPositionFirst();
            SeedPositionSecond();
            SeedPositionThird();
            SeedPositionFourth();
            SeedPositionFifth();
            AddPlayer();
        }
        /// <summary>
        /// Holds no state, because all data lives in the static list; creating an instance still
        /// triggers the static constructor if it has not yet run.
        /// </summary>
        public RoleSetup() {
        }
        /// <summary>
        /// Builds a position with a single duty. Tags created with a flag come first, followed by
        /// tags created with only a name.
        /// </summary>
        private static void RegisterFirstLayout() {
            PositionDuties position = new PositionDuties();
            // The int from IntConstants is widened to long and then cast to the enum, with no
            // check that it matches a defined PositionRole member.
            PositionAssigner.Assign(position, (FMRTE_Framework.GameObjects.PositionRole)(long)IntConstants.Get(36664));
            // The tag lists go into the dictionary returned for this position; the position object
            // is not used again until it is added to the list.
            System.Collections.Generic.Dictionary<FMRTE_Framework.GameObjects.RoleDuty, System.Collections.Generic.List<DutyTag>> duties = DutyLookup.GetDuties(position);
            int duty = IntConstants.Get(36668);
            System.Collections.Generic.List<DutyTag> tags = new System.Collections.Generic.List<DutyTag>();
            // The flag is true for any nonzero constant: a stored 0 gives false, while 1 or -1
            // both give true.
            tags.Add(new DutyTag(StringTable.Get(17740), IntConstants.Get(36672) != 0));
            tags.Add(new DutyTag(StringTable.Get(17767), IntConstants.Get(36676) != 0));
            tags.Add(new DutyTag(StringTable.Get(17794), IntConstants.Get(36680) != 0));
            tags.Add(new DutyTag(StringTable.Get(17821), IntConstants.Get(36684) != 0));
            tags.Add(new DutyTag(StringTable.Get(17838), IntConstants.Get(36688) != 0));
            tags.Add(new DutyTag(StringTable.Get(17853), IntConstants.Get(36692) != 0));
            tags.Add(new DutyTag(StringTable.Get(17870), IntConstants.Get(36696) != 0));
            tags.Add(new DutyTag(StringTable.Get(17893), IntConstants.Get(36700) != 0));
            // These tags take only a name, so whatever DutyTag sets by default applies to them.
            tags.Add(new DutyTag(StringTable.Get(17908)));
            tags.Add(new DutyTag(StringTable.Get(17929)));
            tags.Add(new DutyTag(StringTable.Get(17948)));
            tags.Add(new DutyTag(StringTable.Get(17965)));
            tags.Add(new DutyTag(StringTable.Get(17990)));
            // Dictionary.Add throws ArgumentException if this duty is already present, which would
            // abort the static constructor.
            duties.Add((FMRTE_Framework.GameObjects.RoleDuty)duty, tags);
            // The position is appended only after its duty list is stored, so this method never
            // adds a half-built position.
            Positions.Add(position);
        }
        /// <summary>
        /// Builds a position with three duties. Their tag lists share many names but differ in
        /// order, in length and in which tags carry a flag.
        /// </summary>
        private static void RegisterSecondLayout() {
            PositionDuties position = new PositionDuties();
            PositionAssigner.Assign(position, (FMRTE_Framework.GameObjects.PositionRole)(long)IntConstants.Get(36704));
            System.Collections.Generic.Dictionary<FMRTE_Framework.GameObjects.RoleDuty, System.Collections.Generic.List<DutyTag>> duties = DutyLookup.GetDuties(position);
            int duty = IntConstants.Get(36708);
            System.Collections.Generic.List<DutyTag> tags = new System.Collections.Generic.List<DutyTag>();
            tags.Add(new DutyTag(StringTable.Get(17740), IntConstants.Get(36712) != 0));
            tags.Add(new DutyTag(StringTable.Get(17767), IntConstants.Get(36716) != 0));
            tags.Add(new DutyTag(StringTable.Get(17908), IntConstants.Get(36720) != 0));
            tags.Add(new DutyTag(StringTable.Get(17821), IntConstants.Get(36724) != 0));
            tags.Add(new DutyTag(StringTable.Get(17838), IntConstants.Get(36728) != 0));
            tags.Add(new DutyTag(StringTable.Get(18009), IntConstants.Get(36732) != 0));
            tags.Add(new DutyTag(StringTable.Get(17853), IntConstants.Get(36736) != 0));
            tags.Add(new DutyTag(StringTable.Get(17965), IntConstants.Get(36740) != 0));
            tags.Add(new DutyTag(StringTable.Get(18024), IntConstants.Get(36744) != 0));
            tags.Add(new DutyTag(StringTable.Get(17870), IntConstants.Get(36748) != 0));
            tags.Add(new DutyTag(StringTable.Get(17893), IntConstants.Get(36752) != 0));
            tags.Add(new DutyTag(StringTable.Get(17929)));
            tags.Add(new DutyTag(StringTable.Get(17948)));
            tags.Add(new DutyTag(StringTable.Get(18043)));
            tags.Add(new DutyTag(StringTable.Get(17990)));
            duties.Add((FMRTE_Framework.GameObjects.RoleDuty)duty, tags);
            // GetDuties is called again for the same position. If it returns the same dictionary
            // each time, the three duty constants must differ, or one of the Add calls throws.
            System.Collections.Generic.Dictionary<FMRTE_Framework.GameObjects.RoleDuty, System.Collections.Generic.List<DutyTag>> secondDuties = DutyLookup.GetDuties(position);
            int secondDuty = IntConstants.Get(36756);
            // A fresh list is needed here. The previous list object is now held by the dictionary,
            // so clearing or reusing it would also change the first duty's tags.
            tags = new System.Collections.Generic.List<DutyTag>();
            tags.Add(new DutyTag(StringTable.Get(17740), IntConstants.Get(36760) != 0));
            tags.Add(new DutyTag(StringTable.Get(17767), IntConstants.Get(36764) != 0));
            tags.Add(new DutyTag(StringTable.Get(17908), IntConstants.Get(36768) != 0));
            tags.Add(new DutyTag(StringTable.Get(17821), IntConstants.Get(36772) != 0));
            tags.Add(new DutyTag(StringTable.Get(17838), IntConstants.Get(36776) != 0));
            tags.Add(new DutyTag(StringTable.Get(18009), IntConstants.Get(36780) != 0));
            tags.Add(new DutyTag(StringTable.Get(17853), IntConstants.Get(36784) != 0));
            tags.Add(new DutyTag(StringTable.Get(17965), IntConstants.Get(36788) != 0));
            tags.Add(new DutyTag(StringTable.Get(17870), IntConstants.Get(36792) != 0));
            tags.Add(new DutyTag(StringTable.Get(17893), IntConstants.Get(36796) != 0));
            tags.Add(new DutyTag(StringTable.Get(17929)));
            tags.Add(new DutyTag(StringTable.Get(18070)));
            tags.Add(new DutyTag(StringTable.Get(17948)));
            tags.Add(new DutyTag(StringTable.Get(18024)));
            tags.Add(new DutyTag(StringTable.Get(18043)));
            tags.Add(new DutyTag(StringTable.Get(17990)));
            tags.Add(new DutyTag(StringTable.Get(18091)));
            // This list adds two name keys, 18070 and 18091, that the first duty lacks, and leaves
            // both unflagged.
            secondDuties.Add((FMRTE_Framework.GameObjects.RoleDuty)secondDuty, tags);
            System.Collections.Generic.Dictionary<FMRTE_Framework.GameObjects.RoleDuty, System.Collections.Generic.List<DutyTag>> thirdDuties = DutyLookup.GetDuties(position);
            int thirdDuty = IntConstants.Get(36800);
            tags = new System.Collections.Generic.List<DutyTag>();
            tags.Add(new DutyTag(StringTable.Get(17740), IntConstants.Get(36804) != 0));
            tags.Add(new DutyTag(StringTable.Get(17767), IntConstants.Get(36808) != 0));
            tags.Add(new DutyTag(StringTable.Get(17908), IntConstants.Get(36812) != 0));
            tags.Add(new DutyTag(StringTable.Get(17821), IntConstants.Get(36816) != 0));
            tags.Add(new DutyTag(StringTable.Get(17838), IntConstants.Get(36820) != 0));
            tags.Add(new DutyTag(StringTable.Get(18009), IntConstants.Get(36824) != 0));
            tags.Add(new DutyTag(StringTable.Get(17853), IntConstants.Get(36828) != 0));
            // Keys 18070 and 18091 are unflagged in the second duty but flagged here, so the same
            // name can be flagged under one duty and not another.
            tags.Add(new DutyTag(StringTable.Get(18070), IntConstants.Get(36832) != 0));
            tags.Add(new DutyTag(StringTable.Get(17965), IntConstants.Get(36836) != 0));
            tags.Add(new DutyTag(StringTable.Get(18024), IntConstants.Get(36840) != 0));
            tags.Add(new DutyTag(StringTable.Get(17870), IntConstants.Get(36844) != 0));
            tags.Add(new DutyTag(StringTable.Get(18091), IntConstants.Get(36848) != 0));
            tags.Add(new DutyTag(StringTable.Get(17893), IntConstants.Get(36852) != 0));
            tags.Add(new DutyTag(StringTable.Get(18116)));
            tags.Add(new DutyTag(StringTable.Get(17929)));
            tags.Add(new DutyTag(StringTable.Get(17948)));
            tags.Add(new DutyTag(StringTable.Get(18043)));
            thirdDuties.Add((FMRTE_Framework.GameObjects.RoleDuty)thirdDuty, tags);
            // The position is appended once, after all three duties are stored, so Positions gains
            // one entry per builder however many duties it holds.
            Positions.Add(position);
        }
    }
}
