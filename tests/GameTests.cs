using UnityEngine;
using Xunit;

public class GameTests {

	public GameTests () {
		Engine.Reset();
	}

	[Fact]
	public void KeyboardSelection () {
		Program.Menu();
		Engine.Run(1, KeyCode.DownArrow);
		Engine.Run(0.1f, KeyCode.UpArrow);
		Engine.Run(0.3f, KeyCode.Return);
		Assert.True(Application.quit);
		Engine.Run(0.3f, KeyCode.UpArrow);
		Engine.Run(0.3f, KeyCode.Return);
		Assert.Equal("Stage01", Application.level);
	}

	[Fact]
	public void MouseSelection () {
		Program.Menu();
		Engine.Click(10, 10);
		Engine.Click(700, 190);
		Assert.True(Application.quit);
		Assert.Null(Application.level);
	}
}
