namespace FifaLibrary
{
	/// <summary>
	/// World, each Confederation and each Nation own one, and their loops cast every item to Trophy.
	/// </summary>
	public class TrophyList : IdArrayList
	{
		public TrophyList() : base(typeof(Trophy))
		{
		}
	}
}
