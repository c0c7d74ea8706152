using App2;
using FMRTE.Stubs;
using FMRTE_Framework.GameObjects;
using Xunit;

namespace FMRTE.Tests
{
	[Collection("GameImage")]
	public class PeopleTests
	{
		[Fact]
		public void APersonIsReadAndMatchedByAddress()
		{
			GameImage.Load();
			var person = new Person(0x00410000);
			Assert.Equal(101, person.ID);
			Assert.True(person.IsValid());
			Assert.False(new Person(0).IsValid());
			Assert.True(BaseObjectComparer.IsDifferentObject(null, BaseObjectHolder.Value));
			Assert.True(BaseObject.IsSameValue(person, BaseObjectHolder.Value));
			Assert.False(BaseObject.IsSameValue(person, new Person(0x00410000)));
		}
	}
}
