/*
 * A player's rating groups in the running game's memory: positions, technical, mental,
 * physical, hidden, goalkeeping and personality ratings. Each group is a view on a person's
 * record; each rating is one signed byte at the record's address plus the group's X_SF offset,
 * read and written on every access. The plain copies PlayerStatic fills for the positions and
 * technical ratings sit beside the other copies' classes, in App2.
 */
using App2;

namespace FMRTE_Framework.GameObjects
{
    /// <summary>
    /// Maps a person's record in the game's memory onto seven rating groups. Each group is a pair
    /// of classes: a static class of byte offsets, and a sealed BaseObject subclass whose
    /// properties turn each offset into a live read or write. A getter adds its offset to
    /// `address`, wraps the sum with FlagSetFactory.CreateFlagSetFromUInt and passes the result to
    /// MemoryAccess.ReadSByte. The setter builds the same location and hands it to
    /// MemoryAccess.WriteSByte, with the value as the first argument. The classes here keep no
    /// state of their own and cache nothing, so no call order is needed and several views on one
    /// record can be used side by side. The offset runs of the groups lie between 0x40 and 0x9F and
    /// never overlap, so only the AM and FC aliases share a byte with another property.
    /// </summary>
    internal static class Positions_SF
    {
        /// <summary>
        /// Position offsets are fifteen consecutive bytes, 0x40 through 0x4E, with no gap; DMC at
        /// 0x45, for example, is the sixth byte of the run.
        /// </summary>
        internal const uint GK = 0x40;
        internal const uint SW = 0x41;
        internal const uint DL = 0x42;
        internal const uint DC = 0x43;
        internal const uint DR = 0x44;
        internal const uint DMC = 0x45;
        internal const uint WBL = 0x46;
        internal const uint WBR = 0x47;
        internal const uint ML = 0x48;
        internal const uint MC = 0x49;
        internal const uint MR = 0x4A;
        internal const uint AML = 0x4B;
        internal const uint AMC = 0x4C;
        internal const uint AMR = 0x4D;
        /// <summary>
        /// ST closes the run at 0x4E. The technical offsets start at 0x50, so no constant in this
        /// file names 0x4F.
        /// </summary>
        internal const uint ST = 0x4E;
    }

    /// <summary>
    /// Live view of the position bytes. A Positions object holds no snapshot, so every value it
    /// returns is whatever the game holds at that moment, and it follows the record only while the
    /// record stays at that address.
    /// </summary>
    internal sealed class Positions : BaseObject
    {
        /// <summary>
        /// The address goes straight to BaseObject, and every property below adds its offset to
        /// `address`. The caller must therefore pass the start of the person's record, not an
        /// address already moved to 0x40.
        /// </summary>
        public Positions(uint address) : base(address)
        {
        }

        public sbyte GK
        {
            // With a record at 0x1000 this reads the byte at 0x1040. Each call goes back to game
            // memory, so two reads in a row can differ if the game changes the byte between them.
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.GK)); }
            // WriteSByte takes the value first and the location second, the reverse of the read's
            // lone argument. A compound statement such as GK += 1 runs this getter and then this
            // setter as two separate memory accesses, with no lock between them.
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.GK)); }
        }

        public sbyte SW
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.SW)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.SW)); }
        }

        public sbyte DL
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.DL)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.DL)); }
        }

        public sbyte DC
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.DC)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.DC)); }
        }

        public sbyte DR
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.DR)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.DR)); }
        }

        public sbyte DMC
        {
            // A rating is a signed byte, so the property only carries -128 to 127. In an unchecked
            // context, casting a larger int such as (sbyte)150 before assigning stores -106.
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.DMC)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.DMC)); }
        }

        public sbyte WBL
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.WBL)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.WBL)); }
        }

        public sbyte WBR
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.WBR)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.WBR)); }
        }

        public sbyte ML
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.ML)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.ML)); }
        }

        public sbyte MC
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.MC)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.MC)); }
        }

        public sbyte MR
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.MR)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.MR)); }
        }

        public sbyte AML
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.AML)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.AML)); }
        }

        public sbyte AMC
        {
            // AM further down returns this property, so both names read the same byte at
            // record+0x4C; moving this offset moves AM with it.
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.AMC)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.AMC)); }
        }

        public sbyte AMR
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.AMR)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.AMR)); }
        }

        public sbyte ST
        {
            // FC further down returns this property, so with a record at 0x1000 both ST and FC
            // read 0x104E.
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.ST)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + Positions_SF.ST)); }
        }

        // The position view's other names of the attacking midfielder's and the striker's ratings.
        public sbyte AM => AMC;
        /// <summary>
        /// Both aliases only have getters, so assigning to AM or FC does not compile; writes must
        /// go through AMC or ST.
        /// </summary>
        public sbyte FC => ST;
    }

    /// <summary>
    /// Goalkeeping offsets are eleven consecutive bytes, 0x88 through 0x92. They sit after the
    /// hidden run, which ends at 0x84, and before the personality run, which starts at 0x98.
    /// </summary>
    internal static class GoalKeeperAttributes_SF
    {
        internal const uint AerialAbility = 0x88;
        internal const uint CommandOfArea = 0x89;
        internal const uint Communication = 0x8A;
        internal const uint Eccentricity = 0x8B;
        internal const uint Handling = 0x8C;
        internal const uint Kicking = 0x8D;
        internal const uint OneOnOnes = 0x8E;
        internal const uint Reflexes = 0x8F;
        internal const uint RushingOut = 0x90;
        internal const uint TendencyToPunch = 0x91;
        /// <summary>
        /// Throwing is the last goalkeeping byte; 0x93 to 0x97 carry no constant in this file.
        /// </summary>
        internal const uint Throwing = 0x92;
    }

    /// <summary>
    /// Same live-view pattern as Positions, applied to the goalkeeping offsets. Nothing here checks
    /// what kind of record the address points to, so any address yields eleven readable and
    /// writable bytes.
    /// </summary>
    internal sealed class GoalKeeperAttributes : BaseObject
    {
        /// <summary>
        /// Expects the same record address as the other views. Passing an address already moved to
        /// 0x88 would add the offset twice, so AerialAbility would reach record+0x110 instead of
        /// record+0x88.
        /// </summary>
        public GoalKeeperAttributes(uint address) : base(address)
        {
        }

        public sbyte AerialAbility
        {
            // With a record at 0x2000 this reads 0x2088, the first byte of the goalkeeping run.
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + GoalKeeperAttributes_SF.AerialAbility)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + GoalKeeperAttributes_SF.AerialAbility)); }
        }

        public sbyte CommandOfArea
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + GoalKeeperAttributes_SF.CommandOfArea)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + GoalKeeperAttributes_SF.CommandOfArea)); }
        }

        public sbyte Communication
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + GoalKeeperAttributes_SF.Communication)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + GoalKeeperAttributes_SF.Communication)); }
        }

        public sbyte Eccentricity
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + GoalKeeperAttributes_SF.Eccentricity)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + GoalKeeperAttributes_SF.Eccentricity)); }
        }

        public sbyte Handling
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + GoalKeeperAttributes_SF.Handling)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + GoalKeeperAttributes_SF.Handling)); }
        }

        public sbyte Kicking
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + GoalKeeperAttributes_SF.Kicking)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + GoalKeeperAttributes_SF.Kicking)); }
        }

        public sbyte OneOnOnes
        {
            // OneOnOnes sits at record+0x8E, the seventh byte of the run; its getter and setter
            // build identical locations, so a write is seen by the next read unless the game
            // changes the byte first.
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + GoalKeeperAttributes_SF.OneOnOnes)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + GoalKeeperAttributes_SF.OneOnOnes)); }
        }

        public sbyte Reflexes
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + GoalKeeperAttributes_SF.Reflexes)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + GoalKeeperAttributes_SF.Reflexes)); }
        }

        public sbyte RushingOut
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + GoalKeeperAttributes_SF.RushingOut)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + GoalKeeperAttributes_SF.RushingOut)); }
        }

        public sbyte TendencyToPunch
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + GoalKeeperAttributes_SF.TendencyToPunch)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + GoalKeeperAttributes_SF.TendencyToPunch)); }
        }

        public sbyte Throwing
        {
            // Reads record+0x92, the highest goalkeeping offset; with a record at 0x2000 that is
            // 0x2092.
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + GoalKeeperAttributes_SF.Throwing)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + GoalKeeperAttributes_SF.Throwing)); }
        }
    }

    /// <summary>
    /// Technical offsets are fourteen consecutive bytes, 0x50 through 0x5D. No constant names 0x5E
    /// or 0x5F, and the mental run resumes at 0x60.
    /// </summary>
    internal static class TechnicalAttributes_SF
    {
        internal const uint Corners = 0x50;
        internal const uint Crossing = 0x51;
        internal const uint Dribbling = 0x52;
        internal const uint Finishing = 0x53;
        internal const uint FirstTouch = 0x54;
        internal const uint Freekicks = 0x55;
        internal const uint Heading = 0x56;
        internal const uint LongShots = 0x57;
        internal const uint LongThrows = 0x58;
        internal const uint Marking = 0x59;
        internal const uint Passing = 0x5A;
        internal const uint PenaltyTaking = 0x5B;
        internal const uint Tackling = 0x5C;
        internal const uint Technique = 0x5D;
    }

    /// <summary>
    /// Live view of the technical bytes. Like the other groups, it is built from the record address
    /// and reads the game's memory on every property access rather than holding values.
    /// </summary>
    internal sealed class TechnicalAttributes : BaseObject
    {
        /// <summary>
        /// The record address passed here is shared with the other views; with it, Corners lands at
        /// record+0x50 and Technique at record+0x5D.
        /// </summary>
        public TechnicalAttributes(uint address) : base(address)
        {
        }

        public sbyte Corners
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.Corners)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.Corners)); }
        }

        public sbyte Crossing
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.Crossing)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.Crossing)); }
        }

        public sbyte Dribbling
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.Dribbling)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.Dribbling)); }
        }

        public sbyte Finishing
        {
            // With a record at 0x1000 this reads 0x1053, the fourth technical byte.
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.Finishing)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.Finishing)); }
        }

        public sbyte FirstTouch
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.FirstTouch)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.FirstTouch)); }
        }

        public sbyte Freekicks
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.Freekicks)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.Freekicks)); }
        }

        public sbyte Heading
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.Heading)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.Heading)); }
        }

        public sbyte LongShots
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.LongShots)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.LongShots)); }
        }

        public sbyte LongThrows
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.LongThrows)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.LongThrows)); }
        }

        public sbyte Marking
        {
            // Marking at 0x59 sits in the technical run, not the mental one, so it is reached
            // through TechnicalAttributes even though Positioning is under MentalAttributes.
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.Marking)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.Marking)); }
        }

        public sbyte Passing
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.Passing)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.Passing)); }
        }

        public sbyte PenaltyTaking
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.PenaltyTaking)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.PenaltyTaking)); }
        }

        public sbyte Tackling
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.Tackling)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.Tackling)); }
        }

        public sbyte Technique
        {
            // Technique is the last technical byte at record+0x5D; a property added after it would
            // need an offset below 0x60 to stay clear of Aggression.
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.Technique)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + TechnicalAttributes_SF.Technique)); }
        }
    }

    /// <summary>
    /// Hidden offsets are five consecutive bytes, 0x80 through 0x84. No constant names 0x7A to 0x7F
    /// or 0x85 to 0x87, which separate this run from the physical and goalkeeping runs.
    /// </summary>
    internal static class HiddenAttributes_SF
    {
        internal const uint Consistency = 0x80;
        internal const uint Dirtiness = 0x81;
        internal const uint ImportantMatches = 0x82;
        internal const uint InjuryProness = 0x83;
        internal const uint Versatility = 0x84;
    }

    /// <summary>
    /// Live view of the hidden bytes. It behaves exactly like the other groups: each property is
    /// one signed byte at record plus offset, with no checks on the value.
    /// </summary>
    internal sealed class HiddenAttributes : BaseObject
    {
        /// <summary>
        /// Built from the record address; with a record at 0x3000, Consistency reads 0x3080 and
        /// Versatility reads 0x3084.
        /// </summary>
        public HiddenAttributes(uint address) : base(address)
        {
        }

        public sbyte Consistency
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + HiddenAttributes_SF.Consistency)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + HiddenAttributes_SF.Consistency)); }
        }

        public sbyte Dirtiness
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + HiddenAttributes_SF.Dirtiness)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + HiddenAttributes_SF.Dirtiness)); }
        }

        public sbyte ImportantMatches
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + HiddenAttributes_SF.ImportantMatches)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + HiddenAttributes_SF.ImportantMatches)); }
        }

        public sbyte InjuryProness
        {
            // The property shares its spelling with the HiddenAttributes_SF constant it names in
            // both accessors, so renaming one without the other breaks the build.
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + HiddenAttributes_SF.InjuryProness)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + HiddenAttributes_SF.InjuryProness)); }
        }

        public sbyte Versatility
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + HiddenAttributes_SF.Versatility)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + HiddenAttributes_SF.Versatility)); }
        }
    }

    /// <summary>
    /// Mental offsets are fourteen consecutive bytes, 0x60 through 0x6D. Their order follows the
    /// offsets, not the alphabet: Vision at 0x65 lies between Concentration and Decisions, so
    /// inserting a rating means checking neighbouring values rather than name order.
    /// </summary>
    internal static class MentalAttributes_SF
    {
        internal const uint Aggression = 0x60;
        internal const uint Anticipation = 0x61;
        internal const uint Bravery = 0x62;
        internal const uint Composure = 0x63;
        internal const uint Concentration = 0x64;
        internal const uint Vision = 0x65;
        internal const uint Decisions = 0x66;
        internal const uint Determination = 0x67;
        internal const uint Flair = 0x68;
        internal const uint Leadership = 0x69;
        internal const uint OffTheBall = 0x6A;
        internal const uint Positioning = 0x6B;
        internal const uint Teamwork = 0x6C;
        internal const uint Workrate = 0x6D;
    }

    /// <summary>
    /// Live view of the mental bytes, built and used like the other groups; a read-modify-write
    /// such as Bravery++ is two memory accesses, not one.
    /// </summary>
    internal sealed class MentalAttributes : BaseObject
    {
        /// <summary>
        /// Same record address as the other views; with a record at 0x1000, Aggression reads 0x1060
        /// and Workrate reads 0x106D.
        /// </summary>
        public MentalAttributes(uint address) : base(address)
        {
        }

        public sbyte Aggression
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Aggression)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Aggression)); }
        }

        public sbyte Anticipation
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Anticipation)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Anticipation)); }
        }

        public sbyte Bravery
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Bravery)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Bravery)); }
        }

        public sbyte Composure
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Composure)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Composure)); }
        }

        public sbyte Concentration
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Concentration)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Concentration)); }
        }

        public sbyte Vision
        {
            // Reads record+0x65, so with a record at 0x1000 this is 0x1065, the sixth mental byte.
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Vision)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Vision)); }
        }

        public sbyte Decisions
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Decisions)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Decisions)); }
        }

        public sbyte Determination
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Determination)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Determination)); }
        }

        public sbyte Flair
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Flair)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Flair)); }
        }

        public sbyte Leadership
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Leadership)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Leadership)); }
        }

        public sbyte OffTheBall
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.OffTheBall)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.OffTheBall)); }
        }

        public sbyte Positioning
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Positioning)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Positioning)); }
        }

        public sbyte Teamwork
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Teamwork)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Teamwork)); }
        }

        public sbyte Workrate
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Workrate)); }
            // Workrate closes the mental run at 0x6D; 0x6E and 0x6F carry no constant before the
            // physical run begins.
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + MentalAttributes_SF.Workrate)); }
        }
    }

    /// <summary>
    /// Physical offsets are ten consecutive bytes, 0x70 through 0x79. LeftFoot at 0x74 and
    /// RightFoot at 0x77 belong to this run and are read and written like any other physical
    /// rating.
    /// </summary>
    internal static class PhysicalAttributes_SF
    {
        internal const uint Acceleration = 0x70;
        internal const uint Agility = 0x71;
        internal const uint Balance = 0x72;
        internal const uint Jumping = 0x73;
        internal const uint LeftFoot = 0x74;
        internal const uint NaturalFitness = 0x75;
        internal const uint Pace = 0x76;
        internal const uint RightFoot = 0x77;
        internal const uint Stamina = 0x78;
        internal const uint Strength = 0x79;
    }

    /// <summary>
    /// Live view of the physical bytes, following the same offset-plus-address pattern as every
    /// other group.
    /// </summary>
    internal sealed class PhysicalAttributes : BaseObject
    {
        /// <summary>
        /// With a record at 0x4000, Acceleration reads 0x4070 and Strength reads 0x4079.
        /// </summary>
        public PhysicalAttributes(uint address) : base(address)
        {
        }

        public sbyte Acceleration
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + PhysicalAttributes_SF.Acceleration)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + PhysicalAttributes_SF.Acceleration)); }
        }

        public sbyte Agility
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + PhysicalAttributes_SF.Agility)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + PhysicalAttributes_SF.Agility)); }
        }

        public sbyte Balance
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + PhysicalAttributes_SF.Balance)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + PhysicalAttributes_SF.Balance)); }
        }

        public sbyte Jumping
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + PhysicalAttributes_SF.Jumping)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + PhysicalAttributes_SF.Jumping)); }
        }

        public sbyte LeftFoot
        {
            // LeftFoot and RightFoot are separate bytes three apart, so setting one leaves the
            // other unchanged.
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + PhysicalAttributes_SF.LeftFoot)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + PhysicalAttributes_SF.LeftFoot)); }
        }

        public sbyte NaturalFitness
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + PhysicalAttributes_SF.NaturalFitness)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + PhysicalAttributes_SF.NaturalFitness)); }
        }

        public sbyte Pace
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + PhysicalAttributes_SF.Pace)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + PhysicalAttributes_SF.Pace)); }
        }

        public sbyte RightFoot
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + PhysicalAttributes_SF.RightFoot)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + PhysicalAttributes_SF.RightFoot)); }
        }

        public sbyte Stamina
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + PhysicalAttributes_SF.Stamina)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + PhysicalAttributes_SF.Stamina)); }
        }

        public sbyte Strength
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + PhysicalAttributes_SF.Strength)); }
            // Strength is the last physical byte at record+0x79.
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + PhysicalAttributes_SF.Strength)); }
        }
    }

    /// <summary>
    /// Personality offsets are eight consecutive bytes, 0x98 through 0x9F, the highest offsets in
    /// the file; with a record at 0x1000, Controversy is the byte at 0x109F.
    /// </summary>
    internal static class PersonalityAttributes_SF
    {
        internal const uint Adaptability = 0x98;
        internal const uint Ambition = 0x99;
        internal const uint Loyalty = 0x9A;
        internal const uint Pressure = 0x9B;
        internal const uint Professional = 0x9C;
        internal const uint Sportsmanship = 0x9D;
        internal const uint Temperament = 0x9E;
        internal const uint Controversy = 0x9F;
    }

    /// <summary>
    /// Live view of the personality bytes. Like the others, it keeps no copy, so values read from
    /// it reflect the game's memory at the moment of each access.
    /// </summary>
    internal sealed class PersonalityAttributes : BaseObject
    {
        /// <summary>
        /// Built from the record address, not from an address already moved to 0x98; with a record
        /// at 0x5000, Adaptability reads 0x5098.
        /// </summary>
        public PersonalityAttributes(uint address) : base(address)
        {
        }

        public sbyte Adaptability
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + PersonalityAttributes_SF.Adaptability)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + PersonalityAttributes_SF.Adaptability)); }
        }

        public sbyte Ambition
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + PersonalityAttributes_SF.Ambition)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + PersonalityAttributes_SF.Ambition)); }
        }

        public sbyte Loyalty
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + PersonalityAttributes_SF.Loyalty)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + PersonalityAttributes_SF.Loyalty)); }
        }

        public sbyte Pressure
        {
            // Pressure at 0x9B is the fourth personality byte; its setter writes the same location
            // its getter reads.
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + PersonalityAttributes_SF.Pressure)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + PersonalityAttributes_SF.Pressure)); }
        }

        public sbyte Professional
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + PersonalityAttributes_SF.Professional)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + PersonalityAttributes_SF.Professional)); }
        }

        public sbyte Sportsmanship
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + PersonalityAttributes_SF.Sportsmanship)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + PersonalityAttributes_SF.Sportsmanship)); }
        }

        public sbyte Temperament
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + PersonalityAttributes_SF.Temperament)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + PersonalityAttributes_SF.Temperament)); }
        }

        public sbyte Controversy
        {
            // Reads record+0x9F, the last byte any property in this file touches. The sum is a
            // uint, so the record address must leave room for the offset: in C#'s default
            // unchecked context, 0xFFFFFFF0 + 0x9F would wrap to 0x8F.
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + PersonalityAttributes_SF.Controversy)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + PersonalityAttributes_SF.Controversy)); }
        }
    }}
