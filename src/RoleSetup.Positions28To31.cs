/*
 * Seeds four pitch positions into the shared Positions list. Each method creates a PositionDuties
 * object and sets its role from an integer constant. It then fetches the duty collection for that
 * object from DutyLookup and adds one or more duties, each mapped to an ordered list of DutyTag
 * entries whose names come from StringTable. A tag built with a second argument carries a flag
 * that is true only when its integer constant is nonzero, and the finished object is appended to
 * Positions as the last step.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

using FMRTE_Framework;
using FMRTE_Framework.GameObjects;

namespace App2 {
  internal sealed partial class RoleSetup {
    /// <summary>
    /// Seeds one position with a single duty of seventeen tags, then appends it to Positions.
    /// </summary>
    private static void SeedFirstPosition() {
      var role = new PositionDuties();
      // The role is set before DutyLookup.GetDuties is called, because that call is passed this
      // same object and so sees it with its role already in place.
      PositionAssigner.SetRole(role, (PositionRole)IntConstants.GetValue(38628));

      var dct = DutyLookup.GetDuties(role);
      // Even-indexed tags take one argument, while odd-indexed ones take a flag read from
      // constants 38640 to 38668, each four above the last. Because the list is built inline, the
      // order written here is the order stored.
      dct.Add((RoleDuty)IntConstants.Get(38636), new List<DutyTag> {
        new DutyTag(StringTable.GetString(17908)),
        new DutyTag(StringTable.GetString(18475), IntConstants.Get(38640) != 0),
        new DutyTag(StringTable.GetString(18456)),
        new DutyTag(StringTable.GetString(17965), IntConstants.Get(38644) != 0),
        new DutyTag(StringTable.GetString(18009)),
        new DutyTag(StringTable.GetString(18024), IntConstants.Get(38648) != 0),
        new DutyTag(StringTable.GetString(18188)),
        new DutyTag(StringTable.GetString(17990), IntConstants.Get(38652) != 0),
        new DutyTag(StringTable.GetString(18207)),
        new DutyTag(StringTable.GetString(18243), IntConstants.Get(38656) != 0),
        new DutyTag(StringTable.GetString(18091)),
        new DutyTag(StringTable.GetString(18351), IntConstants.Get(38660) != 0),
        new DutyTag(StringTable.GetString(17893)),
        new DutyTag(StringTable.GetString(18389), IntConstants.Get(38664) != 0),
        new DutyTag(StringTable.GetString(18406)),
        new DutyTag(StringTable.GetString(18415), IntConstants.Get(38668) != 0),
        new DutyTag(StringTable.GetString(18298))
      });

      // Positions grows by exactly one entry per call, and nothing here checks whether this role
      // is already present.
      Positions.Add(role);
    }
    /// <summary>
    /// Seeds a position with three duties, each added through its own fetch of the duty collection.
    /// </summary>
    private static void SeedSecondPosition() {
      var role = new PositionDuties();
      // This method reads its role constant with IntConstants.Get, while the first, third and
      // fourth methods use IntConstants.GetValue.
      PositionAssigner.SetRole(role, (PositionRole)IntConstants.Get(38672));

      var dct = DutyLookup.GetDuties(role);
      // In the first duty, tags alternate between unflagged and flagged, so five of the ten tags
      // take a flag, from constants 38680 to 38696.
      dct.Add((RoleDuty)IntConstants.Get(38676), new List<DutyTag> {
        new DutyTag(StringTable.GetString(18315)),
        new DutyTag(StringTable.GetString(18009), IntConstants.Get(38680) != 0),
        new DutyTag(StringTable.GetString(17965)),
        new DutyTag(StringTable.GetString(18171), IntConstants.Get(38684) != 0),
        new DutyTag(StringTable.GetString(17990)),
        new DutyTag(StringTable.GetString(17870), IntConstants.Get(38688) != 0),
        new DutyTag(StringTable.GetString(18243)),
        new DutyTag(StringTable.GetString(18372), IntConstants.Get(38692) != 0),
        new DutyTag(StringTable.GetString(18415)),
        new DutyTag(StringTable.GetString(18389), IntConstants.Get(38696) != 0)
      });

      // The collection is fetched again for the same role object, and a second duty is added with
      // a tag list of its own.
      var dct2 = DutyLookup.GetDuties(role);
      // Only the second, fourth and sixth tags carry a flag, from constants 38704, 38708 and
      // 38712. The remaining six tags use DutyTag's one-argument form.
      dct2.Add((RoleDuty)IntConstants.Get(38700), new List<DutyTag> {
        new DutyTag(StringTable.GetString(18315)),
        new DutyTag(StringTable.GetString(18009), IntConstants.Get(38704) != 0),
        new DutyTag(StringTable.GetString(17908)),
        new DutyTag(StringTable.GetString(18372), IntConstants.Get(38708) != 0),
        new DutyTag(StringTable.GetString(18171)),
        new DutyTag(StringTable.GetString(18389), IntConstants.Get(38712) != 0),
        new DutyTag(StringTable.GetString(17965)),
        new DutyTag(StringTable.GetString(17990)),
        new DutyTag(StringTable.GetString(18243)),
        new DutyTag(StringTable.GetString(17870)),
        new DutyTag(StringTable.GetString(18270)),
        new DutyTag(StringTable.GetString(18415))
      });

      // A third fetch for the same role adds a third duty.
      var dct3 = DutyLookup.GetDuties(role);
      // Tags alternate up to the tenth entry, flagged by constants 38720 to 38736, and the last
      // two tags are unflagged.
      dct3.Add((RoleDuty)IntConstants.Get(38716), new List<DutyTag> {
        new DutyTag(StringTable.GetString(18171)),
        new DutyTag(StringTable.GetString(18315), IntConstants.Get(38720) != 0),
        new DutyTag(StringTable.GetString(17965)),
        new DutyTag(StringTable.GetString(17908), IntConstants.Get(38724) != 0),
        new DutyTag(StringTable.GetString(17990)),
        new DutyTag(StringTable.GetString(18009), IntConstants.Get(38728) != 0),
        new DutyTag(StringTable.GetString(18243)),
        new DutyTag(StringTable.GetString(18372), IntConstants.Get(38732) != 0),
        new DutyTag(StringTable.GetString(18351)),
        new DutyTag(StringTable.GetString(18389), IntConstants.Get(38736) != 0),
        new DutyTag(StringTable.GetString(17870)),
        new DutyTag(StringTable.GetString(18415))
      });

      // The role is appended only after all three duties are attached.
      Positions.Add(role);
    }
    /// <summary>
    /// Seeds a position with two duties whose tag lists are mostly flagged.
    /// </summary>
    private static void SeedThirdPosition() {
      var role = new PositionDuties();
      PositionAssigner.SetRole(role, (PositionRole)IntConstants.GetValue(38740));

      var dct = DutyLookup.GetDuties(role);
      // After the fifth tag, every entry is flagged. For example, the sixth through tenth tags
      // read constants 38760, 38764, 38768, 38772 and 38776.
      dct.Add((RoleDuty)IntConstants.Get(38748), new List<DutyTag> {
        new DutyTag(StringTable.GetString(17965)),
        new DutyTag(StringTable.GetString(17908), IntConstants.Get(38752) != 0),
        new DutyTag(StringTable.GetString(18043)),
        new DutyTag(StringTable.GetString(18009), IntConstants.Get(38756) != 0),
        new DutyTag(StringTable.GetString(18372)),
        new DutyTag(StringTable.GetString(18188), IntConstants.Get(38760) != 0),
        new DutyTag(StringTable.GetString(18024), IntConstants.Get(38764) != 0),
        new DutyTag(StringTable.GetString(17990), IntConstants.Get(38768) != 0),
        new DutyTag(StringTable.GetString(17870), IntConstants.Get(38772) != 0),
        new DutyTag(StringTable.GetString(18270), IntConstants.Get(38776) != 0)
      });

      var dct2 = DutyLookup.GetDuties(role);
      // The pattern matches the first duty, alternating at first and then flagging every tag from
      // the sixth on, using constants 38784 through 38812 in steps of four. The list holds twelve
      // tags, and its first tag differs from the first duty's.
      dct2.Add((RoleDuty)IntConstants.Get(38780), new List<DutyTag> {
        new DutyTag(StringTable.GetString(18332)),
        new DutyTag(StringTable.GetString(17908), IntConstants.Get(38784) != 0),
        new DutyTag(StringTable.GetString(17965)),
        new DutyTag(StringTable.GetString(18009), IntConstants.Get(38788) != 0),
        new DutyTag(StringTable.GetString(18043)),
        new DutyTag(StringTable.GetString(18188), IntConstants.Get(38792) != 0),
        new DutyTag(StringTable.GetString(18372)),
        new DutyTag(StringTable.GetString(18024), IntConstants.Get(38796) != 0),
        new DutyTag(StringTable.GetString(17990), IntConstants.Get(38800) != 0),
        new DutyTag(StringTable.GetString(18351), IntConstants.Get(38804) != 0),
        new DutyTag(StringTable.GetString(17870), IntConstants.Get(38808) != 0),
        new DutyTag(StringTable.GetString(18270), IntConstants.Get(38812) != 0)
      });

      // As in the other methods, appending comes last, so Positions never holds this role without
      // its duties.
      Positions.Add(role);
    }
    /// <summary>
    /// Seeds a position with two duties whose lists end in a run of unflagged tags.
    /// </summary>
    private static void SeedFourthPosition() {
      var role = new PositionDuties();
      PositionAssigner.SetRole(role, (PositionRole)IntConstants.GetValue(38816));

      var dct = DutyLookup.GetDuties(role);
      // Only the second, fourth and sixth tags are flagged, from constants 38828 to 38836, and the
      // last four use the one-argument form.
      dct.Add((RoleDuty)IntConstants.Get(38824), new List<DutyTag> {
        new DutyTag(StringTable.GetString(17908)),
        new DutyTag(StringTable.GetString(18141), IntConstants.Get(38828) != 0),
        new DutyTag(StringTable.GetString(17965)),
        new DutyTag(StringTable.GetString(18283), IntConstants.Get(38832) != 0),
        new DutyTag(StringTable.GetString(17990)),
        new DutyTag(StringTable.GetString(18298), IntConstants.Get(38836) != 0),
        new DutyTag(StringTable.GetString(18351)),
        new DutyTag(StringTable.GetString(18372)),
        new DutyTag(StringTable.GetString(17893)),
        new DutyTag(StringTable.GetString(18441))
      });

      var dct2 = DutyLookup.GetDuties(role);
      // This list has eleven tags, one more than the first duty's, because an extra unflagged tag
      // is inserted third. Flags come from constants 38844 to 38852.
      dct2.Add((RoleDuty)IntConstants.Get(38840), new List<DutyTag> {
        new DutyTag(StringTable.GetString(17908)),
        new DutyTag(StringTable.GetString(18141), IntConstants.Get(38844) != 0),
        new DutyTag(StringTable.GetString(18009)),
        new DutyTag(StringTable.GetString(18283), IntConstants.Get(38848) != 0),
        new DutyTag(StringTable.GetString(17965)),
        new DutyTag(StringTable.GetString(18415), IntConstants.Get(38852) != 0),
        new DutyTag(StringTable.GetString(17990)),
        new DutyTag(StringTable.GetString(18351)),
        new DutyTag(StringTable.GetString(18372)),
        new DutyTag(StringTable.GetString(17893)),
        new DutyTag(StringTable.GetString(18441))
      });

      // Each of the four seed methods leaves exactly one more entry in Positions.
      Positions.Add(role);
    }
  }
}
