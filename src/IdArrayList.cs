using System;
using System.Collections;

namespace FifaLibrary
{
	/// <summary>
	/// A list of tree objects that knows its item type. Add does not check it; the loops that
	/// cast every item do.
	/// </summary>
	public class IdArrayList : ArrayList
	{
		// data
		Type m_ItemType;

		public IdArrayList(Type itemType)
		{
			// keep the item type
			m_ItemType = itemType;
		}
	}
}
