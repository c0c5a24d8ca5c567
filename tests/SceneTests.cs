/*
 * Runs the example host through dotnet with scripted input lines and checks the text lines that
 * the stub GUI and player print, such as "Button x,y,w,h text" or "LoadLevel name". Each run gets
 * a fresh temp folder as its working directory, so PlayerPrefs.txt starts empty unless a test
 * reuses the folder or seeds it. The last test instead calls Main twice inside the test process,
 * so pubvar's statics carry over.
 */
using System.Diagnostics;
using System.Reflection;
using Xunit;

// Runs the example host as its own process, a fresh player start, in a folder of the test's own.
public class SceneTests
{
	/// <summary>
	/// At the default 1024x768 the scale is 1 and deltaW is 0, so the login button's rect
	/// 90,600,200,50 has its centre at 190,625.
	/// </summary>
	const string LoginClick = "click 190 625\n";

	static string NewFolder()
	{
		return Directory.CreateTempSubdirectory("scene").FullName;
	}

	/// <summary>
	/// Closing standard input makes the host's ReadLine return null, so Main returns. Output is
	/// read to the end before waiting, so the child never blocks on a full output pipe.
	/// </summary>
	static string Run(string folder, string input, params string[] args)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet") { WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true };
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Example.dll"));
		foreach (string arg in args) start.ArgumentList.Add(arg);
		using Process host = Process.Start(start);
		host.StandardInput.Write(input);
		host.StandardInput.Close();
		string output = host.StandardOutput.ReadToEnd();
		host.WaitForExit();
		Assert.Equal(0, host.ExitCode);
		return output;
	}

	static string[] Lines(string output, string start)
	{
		return output.Split('\n').Where(l => l.StartsWith(start)).ToArray();
	}

	static int DemoMarks(string output)
	{
		string title = Lines(output, "Label ").First(l => l.Contains(pubvar.myTitle));
		// Split gives n + 1 pieces for n occurrences, so one mark gives 2 pieces and the result 1.
		return title.Split("<color=red>Demo</color>").Length - 1;
	}

	[Fact]
	public void LoginScreenShowsTitleButtonsAndFooter()
	{
		string output = Run(NewFolder(), "");
		Assert.Equal(1, DemoMarks(output));
		string[] buttons = Lines(output, "Button ");
		foreach (int i in new[] { 8, 171, 9, 10 }) Assert.Contains(buttons, b => b.EndsWith(" " + pubvar.StrTable[i]));
		Assert.Contains("~" + pubvar.VerStr.Substring(8, 4) + " All rights reserved.", output);
	}

	[Fact]
	public void LoginLoadsLearnMainAndRemembersTheEmail()
	{
		string folder = NewFolder();
		// The first click gives the field focus, the next frame types into it, and then Login is
		// clicked. The second run in the same folder types nothing, so the address can only come
		// from the saved PlayerPrefs.txt.
		Assert.Contains("LoadLevel LearnMain", Run(folder, "click 500 310\ntype me@example.com\n" + LoginClick));
		Assert.Contains("TextField 336,285,458,53 me@example.com", Run(folder, ""));
	}

	[Fact]
	public void HelpOpensTheHelpAddress()
	{
		// The trailing newline makes the address the whole rest of the line.
		Assert.Contains("OpenURL " + pubvar.HelpBaseAddr + "\n", Run(NewFolder(), "click 405 625\n"));
	}

	[Fact]
	public void CopyrightLoadsTheCopyrightScene()
	{
		Assert.Contains("LoadLevel CopyrightScene", Run(NewFolder(), "click 619 625\n"));
	}

	[Fact]
	public void WebsiteOpensTheServerAddress()
	{
		Assert.Contains("OpenURL " + pubvar.serverBaseAddr + "\n", Run(NewFolder(), "click 834 625\n"));
	}

	[Fact]
	public void QuitIsCancelledAndTheSceneGoesOn()
	{
		// The quit comes first, so the later match is searched only after the "quit cancelled"
		// line.
		string output = Run(NewFolder(), "quit\n" + LoginClick);
		Assert.Contains("quit cancelled\n", output);
		Assert.Contains("LoadLevel LearnMain", output.Substring(output.IndexOf("quit cancelled")));
	}

	[Fact]
	public void LayoutIsScaledToTheScreenHeightAndCentredAcross()
	{
		float scale = 1080 / pubvar.baseH;
		float deltaW = (1920 / scale - pubvar.baseW) / 2;
		// This gives x = (170.67 + 90) * 1.40625 = 366.56, rounded to 367; y = 844; w = 281; h =
		// 70. The click at their centre rounds to 507,879.
		float x = (deltaW + 90) * scale, y = 600 * scale, w = 200 * scale, h = 50 * scale;
		string[] args = { "-screen-width", "1920", "-screen-height", "1080" };
		string output = Run(NewFolder(), "", args);
		Assert.Contains($"Button {Math.Round(x)},{Math.Round(y)},{Math.Round(w)},{Math.Round(h)} {pubvar.StrTable[8]}\n", output);
		// The footer label starts at 170.67 * 1.40625 = 240 and spans 1024 * 1.40625 = 1440
		// pixels.
		Assert.Contains($"Label {Math.Round(deltaW * scale)},{Math.Round(680 * scale)},{Math.Round(pubvar.baseW * scale)},{Math.Round(90 * scale)} Copyright", output);
		Assert.Contains("LoadLevel LearnMain", Run(NewFolder(), $"click {Math.Round(x + w / 2)} {Math.Round(y + h / 2)}\n", args));
	}

	[Fact]
	public void ClickOnNoControlLoadsAndOpensNothing()
	{
		string output = Run(NewFolder(), "click 5 5\n");
		Assert.DoesNotContain("LoadLevel", output);
		Assert.DoesNotContain("OpenURL", output);
	}

	[Fact]
	public void LoginDeletesASavedPassword()
	{
		string folder = NewFolder(), prefs = Path.Combine(folder, "PlayerPrefs.txt");
		File.WriteAllText(prefs, "stringOfPwd=secret\n");
		Run(folder, LoginClick);
		string[] saved = File.ReadAllLines(prefs);
		// PlayerPrefs.txt is rewritten on every SetString or DeleteKey, so the file shows the
		// state after the login click.
		Assert.DoesNotContain(saved, l => l.StartsWith("stringOfPwd="));
		Assert.Contains("SavePwd=0", saved);
	}

	// A reload: the host started again in the same process, so the shared state stays.
	[Fact]
	public void ReloadKeepsASingleDemoMark()
	{
		// Both runs share this process, so static fields keep what the first run left.
		MethodInfo main = Assembly.Load("Example").EntryPoint;
		TextWriter console = Console.Out;
		StringWriter output = null;
		try {
			for (int run = 0; run < 2; run++) {
				Console.SetOut(output = new StringWriter());
				// An empty reader makes the host's loop end after its first frame.
				Console.SetIn(new StringReader(""));
				main.Invoke(null, new object[] { new string[0] });
			}
		} finally {
			Console.SetOut(console);
		}
		// output was reassigned on each pass, so it holds only the second run.
		Assert.Equal(1, DemoMarks(output.ToString()));
	}
}
