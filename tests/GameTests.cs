using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class: the game's singletons and statics live for the whole process, and xunit runs these one at a time.
public class GameTests : IDisposable
{
	private const string Tip = "Canvas_ui/Root/NowShowADPanel/root/";

	private const string Help = "Canvas_ui/Root/helpPanel_buy/root/";

	/// <summary>
	/// Created anew for each test, since xunit builds a fresh instance for each one.
	/// </summary>
	private GameObject canvas = new GameObject("Canvas_ui");

	public GameTests()
	{
		// PlayerPrefs are static, so without this a purchase or flag from an earlier test would
		// carry over.
		PlayerPrefs.DeleteAll();
		Child(canvas, "Root").AddComponent<uiManager>();
		GameManager.GetInstance();
		// Two frames let GameManager's Start run before the test begins.
		Wait(0.2f);
	}

	public void Dispose()
	{
		UnityEngine.Object.Destroy(canvas);
	}

	/// <summary>
	/// Runs frames of 0.1 s until the given time has passed: Wait(0.2f) is two frames, Wait(2.5f)
	/// about twenty-five.
	/// </summary>
	private static void Wait(float seconds)
	{
		for (float time = 0f; time < seconds; time += 0.1f)
		{
			Player.Frame(0.1f);
		}
	}

	private static void Click(string path)
	{
		// Find returns null for anything inactive, so clicking a hidden or missing button throws,
		// and the click doubles as a check that the button is present.
		GameObject.Find(path).GetComponent<Button>().onClick.Invoke();
	}

	private static string TextAt(string path)
	{
		return GameObject.Find(path).GetComponent<Text>().text;
	}

	private static GameObject Child(GameObject parent, string name)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.transform.SetParent(parent.transform);
		return gameObject;
	}

	[Fact]
	public void EnteringTheGameSceneOpensTheAdTipAndWatchPlaysTheAd()
	{
		GameObject scene = new GameObject("gameScene");
		scene.AddComponent<gameSceneManager>();
		// One frame runs gameSceneManager's Start; the tip panel is expected straight after it.
		Player.Frame(0f);
		Assert.Equal("温馨提示", TextAt(Tip + "taitl"));
		Assert.Equal("观看广告", TextAt(Tip + "lookBtn/Text"));
		// Console output is captured around the click, because the check reads the line that the
		// ad prints.
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		Click(Tip + "lookBtn");
		Console.SetOut(console);
		Assert.Contains("The ad was successfully shown.", log.ToString());
		// Compared with the engine's == instead of Assert.Null, because a destroyed object is
		// still a non-null reference that only this operator treats as null.
		Assert.True(NowShowADPanel.instance == null);
		UnityEngine.Object.Destroy(scene);
	}

	[Fact]
	public void GoOnShowsOnEveryOtherTipAndRemoveAdsOpensTheStore()
	{
		ADManager ad = GetInstance<ADManager>.Instance();
		// The checks expect goOnGameBtn on the first tip and not on the second.
		GameManager.showGoToGameBtn = true;
		ad.showInter();
		Click(Tip + "goOnGameBtn");
		Assert.True(NowShowADPanel.instance == null);
		ad.showInter();
		Assert.Null(GameObject.Find(Tip + "goOnGameBtn"));
		Click(Tip + "removeAD");
		Assert.NotNull(GameObject.Find("Canvas_ui/Root/StorePanel"));
		Click(Tip + "lookBtn");
	}

	[Fact]
	public void WhileNoAdIsReadyOneTimerRetriesUntilOneIs()
	{
		heyzapAd network = GetInstance<heyzapAd>.Instance();
		// With no ad ready, three seconds must pass with no tip open; within 1.5 s of ads becoming
		// ready, the tip must be there to click.
		network.fetched = false;
		GetInstance<ADManager>.Instance().showInter();
		Wait(3f);
		Assert.True(NowShowADPanel.instance == null);
		network.fetched = true;
		Wait(1.5f);
		Click(Tip + "lookBtn");
		// The further three seconds check that the tip does not reopen once the ad has been
		// watched.
		Wait(3f);
		Assert.True(NowShowADPanel.instance == null);
	}

	[Fact]
	public void RewardedCallbackRunsOnceAndOnlyWhenTheAdFinishes()
	{
		ADManager ad = GetInstance<ADManager>.Instance();
		int calls = 0;
		ad.PlayRewardedVideo(delegate
		{
			calls++;
		});
		// The stub network finishes at once, so the callback has already run when
		// PlayRewardedVideo returns.
		Assert.Equal(1, calls);
		// A second Finished report must not call the spent callback again.
		ad.HandleShowResult(ADShowResult.Finished);
		ad.showOverCallback = delegate
		{
			calls++;
		};
		// A callback set directly must not run on Skipped or Failed.
		ad.HandleShowResult(ADShowResult.Skipped);
		ad.HandleShowResult(ADShowResult.Failed);
		// With no ad ready, the new callback must not run, and a plain video afterwards must not
		// run it either, so calls stays 1.
		GetInstance<heyzapAd>.Instance().fetched = false;
		ad.PlayRewardedVideo(delegate
		{
			calls++;
		});
		GetInstance<heyzapAd>.Instance().fetched = true;
		ad.PlayNorVideo();
		Assert.Equal(1, calls);
	}

	[Fact]
	public void StoreInitShowsTheHomePanelsStoreEntry()
	{
		// Reset because these statics outlive earlier tests.
		GameManager.storeInitOk = false;
		PayManager.initFinish = false;
		GameObject home = new GameObject("homePanel");
		Child(home, "storeBtn");
		home.AddComponent<homePanel>();
		// Null means homePanel's Awake hid storeBtn, since Find skips inactive objects.
		Assert.Null(GameObject.Find("homePanel/storeBtn"));
		GetInstance<HuaweiPay>.Instance().init();
		Assert.True(PayManager.initFinish && GameManager.storeInitOk);
		Assert.Equal(1, PlayerPrefs.GetInt("hasInit", 0));
		Assert.NotNull(GameObject.Find("homePanel/storeBtn"));
		UnityEngine.Object.Destroy(home);
	}

	[Fact]
	public void BuyingAnswersUnpaidAndOnlyThePaidCallbackGrants()
	{
		HuaweiPay pay = GetInstance<HuaweiPay>.Instance();
		ADManager ad = GetInstance<ADManager>.Instance();
		pay.Buyproduct("ads");
		Assert.Equal("购买失败", TextAt("Canvas_ui/Root/MessagePanel/title"));
		Assert.False(ad.noAds());
		// Removed so that TextAt below finds the new panel and not the failure one, which would
		// come first among Root's children.
		UnityEngine.Object.Destroy(GameObject.Find("Canvas_ui/Root/MessagePanel"));
		pay.OnBuy("ads");
		Assert.Equal("商品<去除广告>购买成功，感谢您的支持！", TextAt("Canvas_ui/Root/MessagePanel/info"));
		Assert.True(ad.noAds());
		// With ads bought, showInter must open no tip.
		ad.showInter();
		Assert.True(NowShowADPanel.instance == null);
		Assert.Equal("6 元", pay.GetPrice("ads"));
	}

	[Fact]
	public void HintPagesTurnAndRememberThePage()
	{
		GameManager.GetInstance().showBuyTip();
		// Instantiate already ran the panel's Awake; this frame runs its Start, after which the
		// page texts are checked.
		Player.Frame(0f);
		Assert.Equal("1/2", TextAt(Help + "jdRoot/Text"));
		Assert.Equal("柜子上有三幅图，先找到它们", TextAt(Help + "infoText"));
		Assert.Equal("1", GameObject.Find(Help + "item1").GetComponent<Image>().sprite.name);
		// Null because the previous-page button is hidden on the first page.
		Assert.Null(GameObject.Find(Help + "lastBtn"));
		Click(Help + "next_btn");
		Assert.Equal("2/2", TextAt(Help + "jdRoot/Text"));
		Assert.Null(GameObject.Find(Help + "next_btn"));
		Click(Help + "lastBtn");
		Assert.Equal("1/2", TextAt(Help + "jdRoot/Text"));
		Assert.Null(GameObject.Find(Help + "lastBtn"));
		Click(Help + "next_btn");
		Click(Help + "return_btn");
		Assert.Null(GameObject.Find("Canvas_ui/Root/helpPanel_buy"));
		// The reopened panel is expected on page 2, so the page is kept between openings.
		GameManager.GetInstance().showBuyTip();
		Player.Frame(0f);
		Assert.Equal("2/2", TextAt(Help + "jdRoot/Text"));
		Click(Help + "FreeGoldBtn");
		Assert.NotNull(GameObject.Find("Canvas_ui/Root/SDPanel"));
	}

	[Fact]
	public void StuckCheckOpensTheHintPagesUntilTheCabinetIsOpen()
	{
		GameObject checker = new GameObject("jiance");
		// time is set after AddComponent has already run Awake, but before Start runs in the first
		// frame.
		checker.AddComponent<jianceScript>().time = 2;
		Wait(2.5f);
		// Each click throws unless the help panel has reopened after its 2-second period.
		Click(Help + "return_btn");
		Wait(2f);
		Click(Help + "return_btn");
		baseGuizi cabinet = checker.AddComponent<baseGuizi>();
		cabinet.level = 1;
		cabinet.scene = 3;
		cabinet.id = 3;
		// Once level 1, scene 3, id 3 is recorded as opened, the panel must stop appearing.
		cabinet.onOpen();
		Wait(2.5f);
		Assert.Null(GameObject.Find("Canvas_ui/Root/helpPanel_buy"));
		UnityEngine.Object.Destroy(checker);
	}

	[Fact]
	public void RotatingPicturesOpenTheCabinetWhenAllMatch()
	{
		PlayerPrefs.SetInt("rundom_numb_1", 1);
		GameObject puzzle = new GameObject("puzzle");
		foreach (string name in new string[] { "1", "2", "3", "rstartBtn" })
		{
			Child(puzzle, name);
		}
		pic_ro_g2 pictures = puzzle.AddComponent<pic_ro_g2>();
		pictures.ans = new string[] { "1,1,1", "2,0,1" };
		pictures.btnCount = 3;
		pictures.jiaodu = 90f;
		pictures.level = 2;
		// The fields were set after Awake; this frame runs Start with them in place.
		Player.Frame(0f);
		Click("puzzle/1");
		// The wait lets the rotation tween reach its end value before the angle is read.
		Wait(0.3f);
		Assert.Equal(90f, GameObject.Find("puzzle/1").transform.localRotation.eulerAngles.z);
		// Four 90-degree turns make a full circle, and star3 is expected back at 0.
		for (int i = 0; i < 4; i++)
		{
			Click("puzzle/3");
		}
		Assert.Equal(0, pictures.star3);
		Click("puzzle/1");
		Assert.True(pictures.GetCanOp());
		Click("puzzle/3");
		Assert.False(pictures.GetCanOp());
		Click("puzzle/2");
		Assert.Equal(0, pictures.star2);
		// Restart is expected to clear the turn counts and, once the tween has run, bring the
		// angles back to 0.
		Click("puzzle/rstartBtn");
		Wait(0.5f);
		Assert.Equal(0, pictures.star1);
		Assert.Equal(0f, GameObject.Find("puzzle/1").transform.localRotation.eulerAngles.z);
		UnityEngine.Object.Destroy(puzzle);
		GameObject sixth = new GameObject("sixth");
		Child(sixth, "6");
		Child(sixth, "rstartBtn");
		pictures = sixth.AddComponent<pic_ro_g2>();
		pictures.ans = new string[] { "0,0,0", "0,0,0,0,0,1" };
		pictures.btnCount = 6;
		pictures.level = 5;
		Player.Frame(0f);
		Click("sixth/6");
		Assert.False(pictures.GetCanOp());
		Click("sixth/rstartBtn");
		Assert.Equal(0, pictures.star6);
		UnityEngine.Object.Destroy(sixth);
	}

	[Fact]
	public void RandomChangeShowsOnlyTheChosenVariant()
	{
		PlayerPrefs.SetInt("variant", 1);
		GameObject holder = new GameObject("random");
		randomChange random = holder.AddComponent<randomChange>();
		random.randomName = "variant";
		random.allRandom = new Transform[] { Child(holder, "a").transform, Child(holder, "b").transform };
		// Only the entry of allRandom at the index stored under randomName, here b at index 1, is
		// expected to stay active.
		Player.Frame(0f);
		Assert.Null(GameObject.Find("random/a"));
		Assert.NotNull(GameObject.Find("random/b"));
		UnityEngine.Object.Destroy(holder);
	}

	[Fact]
	public void FirstPayPanelOpensUntilItIsBought()
	{
		GameObject first = new GameObject("first");
		showFristPanel cabinet = first.AddComponent<showFristPanel>();
		cabinet.level = 3;
		Player.Frame(0f);
		Assert.NotNull(GameObject.Find("Canvas_ui/Root/FirstPayPanel"));
		Assert.False(cabinet.GetCanOp());
		UnityEngine.Object.Destroy(GameObject.Find("Canvas_ui/Root/FirstPayPanel"));
		// With firstPay recorded, a second instance at level 4 must not open the panel.
		GetInstance<HuaweiPay>.Instance().OnBuy("firstPay");
		Child(first, "second").AddComponent<showFristPanel>().level = 4;
		Player.Frame(0f);
		Assert.Null(GameObject.Find("Canvas_ui/Root/FirstPayPanel"));
		UnityEngine.Object.Destroy(first);
	}

	[Fact]
	public void LockDigitShowsInitThenRollsToTheNext()
	{
		GameObject lockKey = new GameObject("suo");
		Child(Child(lockKey, "bg1"), "Text1").AddComponent<Text>();
		Child(Child(lockKey, "bg2"), "Text2").AddComponent<Text>();
		Child(lockKey, "targrtPOS").transform.localPosition = new Vector3(0f, 100f, 0f);
		suoKey key = lockKey.AddComponent<suoKey>();
		// This frame runs suoKey's Start before init is called.
		Player.Frame(0f);
		key.init(9);
		Assert.Equal("9", TextAt("suo/bg1/Text1"));
		Assert.Equal(9, key.getCurNumb());
		key.run();
		Wait(0.3f);
		// After run and its tween, 9 rolls over to 0.
		Assert.Equal("0", TextAt("suo/bg1/Text1"));
		UnityEngine.Object.Destroy(lockKey);
	}

	[Fact]
	public void TextShowsOtherInfoForItsId()
	{
		GameObject label = new GameObject("label");
		label.AddComponent<Text>();
		// id is set after Awake but before the Start that the next frame runs, which fills the
		// Text from otherInfo.
		label.AddComponent<NewBehaviourScript>().id = 122;
		Player.Frame(0f);
		Assert.Equal("去除广告", label.GetComponent<Text>().text);
		UnityEngine.Object.Destroy(label);
	}
}
