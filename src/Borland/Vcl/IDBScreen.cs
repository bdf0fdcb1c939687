using System;

namespace Borland.Vcl
{
	/// <summary>
	/// Screen object of the Db unit: lets data-access code show an hourglass or SQL-wait cursor
	/// while it works without depending on the Forms unit. Db.DBScreen holds the installed one.
	/// </summary>
	public interface IDBScreen
	{
		TDBScreenCursor GetCursor();

		void SetCursor(TDBScreenCursor a);
	}
}
