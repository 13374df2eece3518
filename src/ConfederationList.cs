/*
 * List of Confederation objects, built by handing that type to IdArrayList.
 */
namespace FifaLibrary
{
	public class ConfederationList : IdArrayList
	{
		public ConfederationList() : base(typeof(Confederation))
		{
		}
	}
}
