namespace Borland.Vcl
{
	using System;
	using Borland.Delphi;

	/// <summary>
	/// The help manager as the application sees it: shows help by keyword, context or topic
	/// through the registered viewers, and answers WinHelp-style hook calls.
	/// </summary>
	[TUnitName("Borland.Vcl.HelpIntfs")]
	public interface IHelpSystem
	{
		void ShowHelp(string keyword, string fileName);
		void ShowContextHelp(int context, string fileName);
		void ShowTableOfContents();
		void ShowTopicHelp(string topic, string fileName);
		void AssignHelpSelector(IHelpSelector selector);
		bool Hook(int handle, string fileName, ushort command, int data);
	}

	/// <summary>IHelpSystem with the keyword test.</summary>
	[TUnitName("Borland.Vcl.HelpIntfs")]
	public interface IHelpSystem2
	{
		void ShowHelp(string keyword, string fileName);
		void ShowContextHelp(int context, string fileName);
		void ShowTableOfContents();
		void ShowTopicHelp(string topic, string fileName);
		void AssignHelpSelector(IHelpSelector selector);
		bool Hook(int handle, string fileName, ushort command, int data);
		bool UnderstandsKeyword(string keyword, string fileName);
	}

	/// <summary>The help manager as a viewer sees it.</summary>
	[TUnitName("Borland.Vcl.HelpIntfs")]
	public interface IHelpManager
	{
		int GetHandle();
		string GetHelpFile();
		void Release(int viewerId);
	}

	/// <summary>Lets the application choose among several matching help entries.</summary>
	[TUnitName("Borland.Vcl.HelpIntfs")]
	public interface IHelpSelector
	{
		int SelectKeyword(TStrings Keywords);
		int TableOfContents(TStrings Contents);
	}

	/// <summary>IHelpSelector that can also choose among help contexts.</summary>
	[TUnitName("Borland.Vcl.HelpIntfs")]
	public interface IHelpSelector2 : IHelpSelector
	{
		int SelectContext(TStrings Viewers);
	}

	/// <summary>A viewer whose use of its default topic can be switched off for a query.</summary>
	[TUnitName("Borland.Vcl.HelpIntfs")]
	public interface IHelpSystemFlags
	{
		bool GetUseDefaultTopic();
		void SetUseDefaultTopic(bool AValue);
	}
}
