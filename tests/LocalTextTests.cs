/*
 * These tests check LocalTextLoad's string table. A LocalSetUILabel with LocalSetBool set takes
 * its text from entry LocalSetidx within one frame, and getLocalStringIdx returns string.Empty
 * both at or past LocalArr.Count and for index 9.
 */
using UnityEngine;
using Xunit;

public class LocalTextTests : Scene
{
	// J02: the Dum object reads Data/LocalData at its Start and a localized label fills itself.
	[Fact]
	public void LabelIsFilledFromTheShippedStringTable()
	{
		Scenes.Obj("Dum").AddComponent<LocalTextLoad>();
		GameObject label = Scenes.Obj("Info_Label");
		label.AddComponent<UILabel>();
		LocalSetUILabel local = label.AddComponent<LocalSetUILabel>();
		local.LocalSetBool = true;
		local.LocalSetidx = 381;

		// A single frame is enough for the table to load and the label to be filled.
		Engine.Step();

		Assert.Equal("Info", label.GetComponent<UILabel>().text);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void AnIdPastTheEndOfTheTableGivesAnEmptyString()
	{
		LocalTextLoad text = Scenes.Obj("Dum").AddComponent<LocalTextLoad>();
		Engine.Step();

		Assert.Equal("Monsters", text.getLocalStringIdx(text.LocalArr.Count - 1));
		Assert.Equal(string.Empty, text.getLocalStringIdx(text.LocalArr.Count));
		Assert.Equal(string.Empty, text.getLocalStringIdx(9));
	}
}
