// The start: the engine's part on the stand-in engine, following the game's main path from the
// main menu through the garage and level select to the first level, printing what each step showed.
// The scripts' own logs, the calls that reach the phone ("Java: ...") and each level load print as
// they happen.
using System;
using System.Linq;
using UnityEngine;

static string Shown(params GameObject[] parts) =>
    string.Join(", ", parts.Select(part => part.name + (part.activeSelf ? " shown" : " hidden")));

static void Step(string what, string shows) =>
    Console.WriteLine($"== {what} | level: {Application.loadedLevelName} | {shows}");

Application.LoadLevel("MainMenu");
MenuController menu = Scenes.MainMenu();
Step("main menu opens", Shown(menu.title, menu.menu, menu.Qpanal, menu.Settingcanvas));
menu.setting();
Step("settings", Shown(menu.menu, menu.Settingcanvas));
menu.back_setting();
Step("settings closed", Shown(menu.menu, menu.Settingcanvas));
menu.Play();

StoreManager store = Scenes.Store();
Step("garage", $"price text: {store.priceTxt.text}, " + Shown(store.BuyBtn));
store.Next();
Step("next car", $"price text: {store.priceTxt.text}, " + Shown(store.Cars[1], store.BuyBtn));
store.buy();
Scenes.VideoWatched();
Step("video watched", $"price text: {store.priceTxt.text}, " + Shown(store.BuyBtn) + $", car3 open: {PlayerPrefs.GetInt("car3") == 1}");
store.goNext();

levelSelection levels = Scenes.LevelSelection();
Step("level select", Shown(levels.LevelSelectionPanel, levels.ModelSelectionPanel));
levels.lvl2();
Step("level 2 picked", Shown(levels.lockbtn, levels.unlokbtn));
levels.lvl1();
Step("level 1 picked", Shown(levels.lockbtn, levels.unlokbtn));
levels.next();

Scenes.Loading();
Step("loading", "the chosen level loads 4 s later");
Time.Pass(4);
Step("4 s passed", $"chosen level: {levelSelection.loadlevel}");
