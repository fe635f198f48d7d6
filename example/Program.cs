// The start: plays the engine's part for one scene, on the stand-in in stubs/UnityEngine. Every
// result printed here is computed by the scripts in src/.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Saved data, as a returning player has it.
PlayerPrefs.SetInt("currencyPref", 950);
PlayerPrefs.SetInt("newmap", 1);
PlayerPrefs.SetInt("survival", 1);
PlayerPrefs.SetInt("npartite", 9);
PlayerPrefs.SetInt("colpiok", 120);
PlayerPrefs.SetInt("colpino", 40);
PlayerPrefs.SetInt("500", 1);

// The scene, laid out as the editor would.
GameObject player = new GameObject("Player") { tag = "Player" };
PlayerHealthSurv health = player.AddComponent<PlayerHealthSurv>();
Collider playerCollider = player.AddComponent<Collider>();
SkinnedMeshRenderer body = player.AddComponent<SkinnedMeshRenderer>();
ChangeSkin skin = player.AddComponent<ChangeSkin>();
Material[] m = Enumerable.Range(0, 12).Select(i => new Material { name = "skin" + i }).ToArray();
(skin.TextureNormal, skin.Texture1, skin.Texture2, skin.Texture3, skin.Texture4, skin.Texture5) = (m[0], m[1], m[2], m[3], m[4], m[5]);
(skin.Texture6, skin.Texture7, skin.Texture8, skin.Texture9, skin.Texture10, skin.Texture11) = (m[6], m[7], m[8], m[9], m[10], m[11]);

Text coinText = Label<CoinManager>("coin");
Text hitText = Label<colpiAndatiASegno>("hit");
Text wrongText = Label<colpiSparati>("wrong");

ShopManagerSurv shop = new GameObject("ShopSurv").AddComponent<ShopManagerSurv>();
shop.player = player;
Button[] b = Buttons("shop", 10);
(shop.Upgrade, shop.Health, shop.Granata, shop.fullHealth, shop.newMap) = (b[0], b[1], b[2], b[3], b[4]);
(shop.survivalMod, shop.ChangeMap, shop.ChangeMod, shop.Nocoin, shop.granataUsata) = (b[5], b[6], b[7], b[8], b[9]);
shop.ChangeMap.gameObject.SetActive(false);
shop.ChangeMod.gameObject.SetActive(false);
shop.nocoin = Hidden("nocoin");
shop.mappaNormale = new GameObject("mappaNormale");
shop.mappaInferno = new GameObject("mappaInferno");

ControllerStats stats = new GameObject("Stats").AddComponent<ControllerStats>();
stats.gameOver = Hidden("gameOver");

GameObject cameraNorm = new GameObject("Camera");
CameraFollow follow = cameraNorm.AddComponent<CameraFollow>();
follow.target = player.transform;
follow.camera1 = cameraNorm;
cameraNorm.transform.position = new Vector3(1, 15, -22);
ChangeCamera cameras = new GameObject("CameraSwitch").AddComponent<ChangeCamera>();
cameras.Change = Buttons("change", 1)[0];
cameras.CameraNorm = cameraNorm;
cameras.CameraFPS = Hidden("CameraFPS");
cameras.wall = Hidden("wall");

ChangeChar choice = new GameObject("SkinSelection").AddComponent<ChangeChar>();
choice.Bloccato = Enumerable.Range(0, 11).Select(i => new GameObject("lucchetto" + i)).ToArray();
choice.Info = Enumerable.Range(0, 12).Select(i => Hidden("info" + i)).ToArray();
GameObject[] c = Enumerable.Range(1, 12).Select(i => new GameObject("char" + i)).ToArray();
(choice.char1, choice.char2, choice.char3, choice.char4, choice.char5, choice.char6) = (c[0], c[1], c[2], c[3], c[4], c[5]);
(choice.char7, choice.char8, choice.char9, choice.char10, choice.char11, choice.char12) = (c[6], c[7], c[8], c[9], c[10], c[11]);
b = Buttons("skin", 12);
(choice.btn1, choice.btn2, choice.btn3, choice.btn4, choice.btn5, choice.btn6) = (b[0], b[1], b[2], b[3], b[4], b[5]);
(choice.btn7, choice.btn8, choice.btn9, choice.btn10, choice.btn11, choice.btn12) = (b[6], b[7], b[8], b[9], b[10], b[11]);

AchiManage achi = new GameObject("AchiManage").AddComponent<AchiManage>();
achi.ok = Enumerable.Range(0, 16).Select(i => Hidden("ok" + i)).ToArray();
achi.Share = Buttons("share", 1)[0];
achi.Commenta = Buttons("commenta", 1)[0];
Achievements achievements = new GameObject("Achievements").AddComponent<Achievements>();
achievements.back = Buttons("back", 1)[0];
achievements.scenaAchi = new GameObject("scenaAchi");

// Play.
Play(0.1f);
Show("start");
shop.Upgrade.onClick.Invoke();
Show("upgrade with too few coins");
shop.Nocoin.onClick.Invoke();
shop.Granata.onClick.Invoke();
shop.Granata.onClick.Invoke();
Play(0.1f);
Show("two grenades bought");
shop.ChangeMap.onClick.Invoke();
Show("map switched");
shop.granataUsata.onClick.Invoke();
DamageGranata grenade = new GameObject("granata").AddComponent<DamageGranata>();
grenade.Esplosione = Hidden("Esplosione");
Play(0.02f);
grenade.gameObject.SendMessage("OnTriggerEnter", playerCollider);
Play(3);
Show("grenade at the player's feet exploded");
shop.fullHealth.onClick.Invoke();
Show("full heal bought");
choice.btn3.onClick.Invoke();
choice.btn4.onClick.Invoke();
Play(0.1f);
Show("third skin chosen, fourth still locked");
cameras.Change.onClick.Invoke();
Show("camera switched");
achi.Share.onClick.Invoke();
achi.Commenta.onClick.Invoke();
Play(0.1f);
Show("shared and commented");
stats.gameOver.SetActive(true);
Play(0.1f);
Show("game over");
shop.ChangeMod.onClick.Invoke();
Show("mode changed");

// Runs frames of 0.02 s for that long.
void Play(float seconds)
{
    for (float t = 0; t < seconds; t += 0.02f) Engine.Frame(0.02f);
}

// One frame, so the scripts show what the step did, then what they show and hold.
void Show(string step)
{
    Engine.Frame(0.02f);
    Console.WriteLine("== " + step);
    Console.WriteLine("   " + coinText.text + ", " + hitText.text + ", " + wrongText.text + ", no-coin notice " + (shop.nocoin.activeSelf ? "shown" : "hidden"));
    Console.WriteLine("   health " + health.currentHealth + ", grenades " + shop.ngranate + ", map " + (shop.mappaInferno.activeSelf ? "inferno" : "normale"));
    Console.WriteLine("   skin " + ChangeChar.nSkin + " wearing " + body.material.name + ", hint " + string.Join(",", Shown(choice.Info)) + ", camera " + (ChangeCamera.ONFps ? "first person" : "normal"));
    Console.WriteLine("   markers " + string.Join(",", Shown(achi.ok)) + ", games " + PlayerPrefs.GetInt("npartite") + ", level " + (Application.loadedLevelName ?? "-"));
}

static int[] Shown(GameObject[] objects) => Enumerable.Range(0, objects.Length).Where(i => objects[i].activeSelf).ToArray();

static GameObject Hidden(string name)
{
    GameObject o = new GameObject(name);
    o.SetActive(false);
    return o;
}

static Button[] Buttons(string name, int count) => Enumerable.Range(0, count).Select(i => new GameObject(name + i).AddComponent<Button>()).ToArray();

static Text Label<T>(string name) where T : Component, new()
{
    GameObject o = new GameObject(name);
    o.AddComponent<T>();
    return o.AddComponent<Text>();
}
