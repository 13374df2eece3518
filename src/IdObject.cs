namespace FifaLibrary
{
	/// <summary>
	/// Base of every object of the tree: it holds the id number that Renumber gives.
	/// </summary>
	public class IdObject
	{
		// data
		int m_Id;

		public int Id
		{
			get
			{
				return m_Id;
			}

			set
			{
				m_Id = value;
			}
		}
	}
}
