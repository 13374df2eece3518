/*
 * List of Nation objects, built by handing that type to IdArrayList.
 */
namespace FifaLibrary
{
	public class NationList : IdArrayList
	{
		public NationList() : base(typeof(Nation))
		{
		}
	}
}
