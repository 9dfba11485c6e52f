/*
 * Checks state that outlives one App: the language chosen in the dropdown, saved through
 * PlayerPrefs and read back by a second App on the same file, and the two ways to quit.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class AppTests
{
    [Fact]
    public void SwitchingLanguageTurnsLabelsPortugueseAndTheNextStartKeepsIt()
    {
        string prefs = Path.GetTempFileName();
        using (var app = new App(prefs))
        {
            // Setting a new value fires onValueChanged as a player's choice would; option 1 is the
            // Portuguese one, as the second start shows.
            app.Do(c => app.Dropdown(app.Main, 0, 2, 1).value = 1);
            Assert.Equal("Buscar", app.Text(app.Main, 2, 1, 0).text);
            Assert.Equal("Nome...", app.Text(app.Main, 2, 0, 0).text);
            Assert.Equal("Informações Gerais", app.Text(app.Player, 3, 1).text);
            Assert.Equal(24, app.Text(app.Player, 3, 1).fontSize);
            Assert.Equal("Flags/PT", app.Image(app.Main, 0, 2, 0).sprite.name);
        }
        using (var app = new App(prefs))
        {
            Assert.Equal("Jogadores Online", app.Text(app.Main, 1, 0).text);
            Assert.Equal("Português", app.Dropdown(app.Main, 0, 2, 1).captionText.text);
            app.Search("Alpha");
            Assert.Equal("Nv. 7", app.Text(app.Player, 0, 7).text);
        }
        // Deleted here because an App given a path leaves the file in place.
        File.Delete(prefs);
    }

    [Fact]
    public void QuitApplicationAndTheEscapeKeyEndTheProgram()
    {
        using (var app = new App())
        {
            app.Do(c => c.QuitApplication());
            Assert.True(Application.quitRequested);
        }
        using (var app = new App())
        {
            // FrameLoop.Reset in this second constructor cleared the flag the first App set.
            Assert.False(Application.quitRequested);
            app.Do(c => Input.Press(KeyCode.Escape));
            Assert.True(Application.quitRequested);
        }
    }
}
