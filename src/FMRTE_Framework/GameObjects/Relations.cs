/*
 * A person's relations in the running game's memory: each relation links the person to another
 * record (a person, team, club or nation) by that record's relation ID, with the kind of object it
 * links and the sub-type of the link. The relation kinds the callers name (formed at a club,
 * retired from international football, one of unknown type) are relations read the same way.
 * Each property reads or writes its value at the record's address plus a field offset from
 * Relation_SF. The records that relations point at keep their relation ID at their own offset.
 */
using System.Collections.Generic;
using App2;

namespace FMRTE_Framework.GameObjects
{
    internal static class Relation_SF
    {
        internal const uint ID = BaseObject_SF.ID;
        internal const uint ObjectType = 0x8;
        internal const uint SubType = 0x9;
        internal const uint RelatedObject = 0xC;
    }

    internal enum RelationObjectType
    {
        Person,
        Team,
        Club,
        Country,
        ClubV2,
        Other
    }

    internal enum RelationSubType
    {
        Search,
        Primary,
        Secondary,
        Journalist,
        Secondary_Journal,
        Secondary_Column,
        Columnist,
        Secondary_Secondary_Journal,
        Secondary_Secondary_Column,
        TeamOnly,
        PlayerRegarding,
        Match,
        Injured_player,
        Suspended_due_disciplinary,
        News_about_a_Relative,
        New_professional_club,
        Stuff_regarding
    }

    internal class Relation : BaseObject
    {
        public Relation(uint address) : base(address)
        {
        }

        public RelationSubType SubType
        {
            get { return (RelationSubType)MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + Relation_SF.SubType)); }
            set { MemoryAccess.WriteMemoryValue((byte)value, FlagSetFactory.CreateFlagSetFromUInt(address + Relation_SF.SubType)); }
        }

        /// <summary>
        /// The relation ID of the record the relation points at.
        /// </summary>
        public uint RelatedObjectId => FMRTE.GetGame().ReadUInt(address + Relation_SF.RelatedObject);

        public RelationObjectType RelationObjectType
        {
            get { return (RelationObjectType)MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + Relation_SF.ObjectType)); }
            set { MemoryAccess.WriteMemoryValue((byte)value, FlagSetFactory.CreateFlagSetFromUInt(address + Relation_SF.ObjectType)); }
        }
    }

    internal sealed class UnknownTypeRelation : Relation
    {
        public UnknownTypeRelation(uint address) : base(address)
        {
        }
    }

    internal sealed class FormedAtClubRelation : Relation
    {
        public FormedAtClubRelation(uint address) : base(address)
        {
        }
    }

    internal sealed class RetiredFromInternationalFootballRelation : Relation
    {
        public RetiredFromInternationalFootballRelation(uint address) : base(address)
        {
        }
    }

    /// <summary>
    /// The reasons two clubs are rivals; only its type is named (a type handle), so no reason is listed.
    /// </summary>
    internal enum RelationRivalClubsReasons
    {
    }

    /// <summary>
    /// A list of relations, as the personality attributes page keeps them: read from the game's
    /// list, a pointer to an array of relation pointers and the count beside it.
    /// </summary>
    internal sealed class RelationList<T> : List<T> where T : Relation
    {
        public RelationList(uint arrayField, uint countField, System.Func<uint, T> make) : base(RecordArray.Read(arrayField, countField, make))
        {
        }
    }

    internal static partial class Person_SF
    {
        internal const uint Relations = 0x120;
        internal const uint RelationCount = 0x124;
    }

    internal partial class Person
    {
        public RelationList<Relation> Relations => new RelationList<Relation>(address + Person_SF.Relations, address + Person_SF.RelationCount, r => new Relation(r));
    }
}
