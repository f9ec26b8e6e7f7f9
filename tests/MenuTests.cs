using System;
using UnityEngine;
using Xunit;

/// <summary>Scene 0, the menu: the options root and its widgets.</summary>
public class MenuTests : EngineTest
{
	m_opcje BuildOptions()
	{
		Scene.Make("vibra_on vibra_off blood_on blood_off", typeof(Renderer));
		Scene.Make("celownik celownik1 celownik2 celownik3 celownik4 celownik5 celownik6 plus minus prawo lewo gprawo glewo cprawo clewo krew");
		Scene.Make("glosnosc glosnoscc detale detalec camspeed camspeedc pkt_glowny pkt_glownyc kills_glowny kills_glownyc fulltotal fulltotalc", typeof(TextMesh));
		Scene.Make("pkt_kills pkt_headshots pkt_torsoshots pkt_handshots pkt_legshots pkt_celnosc pkt_total", typeof(GUIText));
		Scene.Make("kills_kills kills_headshots kills_torsoshots kills_handshots kills_legshots kills_celnosc kills_total", typeof(GUIText));
		Scene.Clips(Scene.Make("kamera"), 2, "kamera_opcje", "kamera_opcje_back");
		return Scene.Wire(Scene.Make("opcje_menu", typeof(m_opcje)).GetComponent<m_opcje>());
	}

	static string Text(string name) { return Scene.Find(name).GetComponent<TextMesh>().text; }
	static bool Shown(string name) { return Scene.Find(name).activeSelf; }

	[Fact]
	public void FirstRunStoresTheDefaultsAndSetsTheWidgets()
	{
		BuildOptions();
		Engine.Frame();
		foreach (var (key, value) in new[] { ("czyvibra", 1), ("celownik", 2), ("celownikz", 5), ("grafa", 4), ("camspeed", 7), ("czykrew", 1), ("audio_tlo", 8), ("niepierwszy", 1) })
			Assert.Equal(value, PlayerPrefs.GetInt(key));
		Assert.Equal(1f, Alpha(Scene.Find("vibra_on")));
		Assert.Equal(0.3f, Alpha(Scene.Find("vibra_off")));
		Assert.True(Shown("celownik2"));
		Assert.False(Shown("celownik1") || Shown("celownik3") || Shown("celownik6"));
		Assert.Equal(1f, Scene.Find("celownik").transform.localScale.x);
		Assert.Equal("8", Text("glosnosc"));
		Assert.Equal("GOOD", Text("detalec"));
		Assert.Equal(3, QualitySettings.GetQualityLevel());
		Assert.Equal("7", Text("camspeedc"));
		Assert.True(Shown("krew") && Shown("plus") && Shown("minus"));
		Assert.Equal(-1, Screen.sleepTimeout);
	}
}
