/*
 * One person in the running game's memory: the part that players, staff and the other people
 * share. Each property reads or writes its value at the record's address plus a field offset
 * from Person_SF; the names are pointers to text (written over in place), the birth date is in
 * the game's date format,
 * the personality ratings lie in the record itself, and the languages are the spoken-language list.
 */
using System;
using App2;
using FMRTE_Framework.Memory;

namespace FMRTE_Framework.GameObjects
{
    internal static partial class Person_SF
    {
        internal const uint ID = BaseObject_SF.ID;
        internal const uint FirstName = 0x8;
        internal const uint SecondName = 0xC;
        internal const uint CommonName = 0x10;
        internal const uint DateOfBirth = 0x14;
        internal const uint UniqueId = 0x18;
        internal const uint Nation = 0xA4;
        internal const uint IsRetired = 0xA8;
    }

    internal partial class Person : BaseObject
    {
        public Person(uint address) : base(address)
        {
        }

        /// <summary>
        /// The ID under the name the player list's copy command reads.
        /// </summary>
        public int id => ID;

        /// <summary>
        /// The record's address under the names the database load and the staff editor read.
        /// </summary>
        public uint PersonAddress => address;
        public uint PersonMemoryAddress => address;

        public uint pointer => address;
        /// <summary>
        /// The record itself, as the main window's person views tag the sections that take it.
        /// </summary>
        public BaseObject BaseObject => this;

        public uint UniqueId => FMRTE.GetGame().ReadUInt(address + Person_SF.UniqueId);

        /// <summary>
        /// The languages of the person's spoken-language list (Langs), and how many.
        /// </summary>
        public Language[] Languages => Langs.ConvertAll(l => l.Language).ToArray();

        public int LanguageCount => Langs.Count;

        /// <summary>
        /// The person's nation (a link to its record, null where there is none).
        /// </summary>
        public Nation Nation
        {
            get { return RecordLink.Read(address + Person_SF.Nation, n => new Nation(n)); }
            set { FMRTE.GetGame().WriteUInt(value == null ? 0 : value.Address, address + Person_SF.Nation); }
        }

        public string FirstName
        {
            get { return MemoryAccess.ReadString(FlagSetFactory.CreateFlagSetFromUInt(address + Person_SF.FirstName), true); }
            set { RecordLink.WriteName(address + Person_SF.FirstName, value); }
        }

        public string SecondName
        {
            get { return MemoryAccess.ReadString(FlagSetFactory.CreateFlagSetFromUInt(address + Person_SF.SecondName), true); }
            set { RecordLink.WriteName(address + Person_SF.SecondName, value); }
        }

        /// <summary>
        /// The second name under the name the searches match people by.
        /// </summary>
        public string LastName => SecondName;

        /// <summary>
        /// The name of the person's nation, as the searches match people by it.
        /// </summary>
        public string NationName => Nation?.Name ?? "";

        /// <summary>
        /// The ID as text, the second name, the nation's name and the current ability (at the
        /// player's field) under the names the retired people list's columns show.
        /// </summary>
        public string ID_String => ID.ToString();

        public string Surname => SecondName;

        public string Nationality => NationName;

        public short CA => MemoryAccess.ReadShort(FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.CurrentAbility));

        public string CommonName
        {
            get { return MemoryAccess.ReadString(FlagSetFactory.CreateFlagSetFromUInt(address + Person_SF.CommonName), true); }
            set { RecordLink.WriteName(address + Person_SF.CommonName, value); }
        }


        /// <summary>
        /// The common name when the person has one, else first and second name.
        /// </summary>
        public string Fullname
        {
            get { return string.IsNullOrEmpty(CommonName) ? FirstName + " " + SecondName : CommonName; }
        }

        public DateTime DateOfBirth
        {
            get { return FMUtils.ToDateFromFM(FMRTE.GetGame().ReadInt(address + Person_SF.DateOfBirth), FMRTE.GetGame().GetVersion() != FM_Version.FM2015); }
            set { FMRTE.GetGame().WriteDateFromFM(value, address + Person_SF.DateOfBirth); }
        }

        /// <summary>
        /// Whole years from the birth date to the game's current date.
        /// </summary>
        public int Age
        {
            get
            {
                DateTime now = GameEnvironment.BuildDate, born = DateOfBirth;
                int age = now.Year - born.Year;
                if (now.Month < born.Month || (now.Month == born.Month && now.Day < born.Day)) age--;
                return age;
            }
        }

        public PersonalityAttributes PersonalityAttributes
        {
            get { return new PersonalityAttributes(address); }
        }

        public bool IsRetired
        {
            get { return MemoryAccess.ReadByte(FlagSetFactory.CreateFlagSetFromUInt(address + Person_SF.IsRetired)) != 0; }
            set { MemoryAccess.WriteMemoryValue((byte)(value ? 1 : 0), FlagSetFactory.CreateFlagSetFromUInt(address + Person_SF.IsRetired)); }
        }

        public override string ToString() => Fullname;

    }
}
