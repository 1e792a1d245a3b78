/*
 * Paged help viewer for the current level. The page number is saved per level in PlayerPrefs, and
 * each page maps through GameManager's buyPageCount to an image under help/<level>/ and a tip
 * text. The previous and next buttons hide at the first and last page. Start restores the saved
 * page and draws it; Click handles return, free gold, previous and next.
 */
using UnityEngine;
using UnityEngine.UI;

public class helpPanel_buy : MonoBehaviour
{
	public static helpPanel_buy instance;

	public Transform item1;

	public Transform return_btn;

	public Transform lastBtn;

	public Transform next_btn;

	public Transform jdRoot;

	public Transform root;

	/// <summary>
	/// These are static, so Start overwrites them for whichever panel opened last.
	/// </summary>
	private static int cur_page;

	private static int cur_level;

	private static int maxPage;

	private Text pageInfoText;

	public Transform FreeGoldBtn;

	private void changeCurPage(int page)
	{
		PlayerPrefs.SetInt("new_showPage_buy" + GameManager.cur_level, page);
	}

	private int GetCurPage()
	{
		// Pages are 1-based; with nothing saved, page 1 opens.
		return PlayerPrefs.GetInt("new_showPage_buy" + GameManager.cur_level, 1);
	}

	private static void initMaxPage()
	{
		maxPage = GameManager.GetInstance().buyPageCount.Count;
	}

	private void Start()
	{
		instance = this;
		cur_page = GetCurPage();
		cur_level = GameManager.cur_level;
		pageInfoText = base.transform.Find("root/infoText").GetComponent<Text>();
		EventInterface.AddOnEvent(return_btn.gameObject, base.gameObject, "Click");
		EventInterface.AddOnEvent(lastBtn.gameObject, base.gameObject, "Click");
		EventInterface.AddOnEvent(next_btn.gameObject, base.gameObject, "Click");
		EventInterface.AddOnEvent(FreeGoldBtn.gameObject, base.gameObject, "Click");
		initMaxPage();
		showPage(cur_page);
		if (cur_page <= 1)
		{
			lastBtn.gameObject.SetActive(value: false);
			next_btn.gameObject.SetActive(value: true);
		}
		else if (cur_page >= maxPage)
		{
			lastBtn.gameObject.SetActive(value: true);
			next_btn.gameObject.SetActive(value: false);
		}
		else
		{
			lastBtn.gameObject.SetActive(value: true);
			next_btn.gameObject.SetActive(value: true);
		}
		// A single page hides both arrows, overriding the first branch above.
		if (maxPage == 1)
		{
			lastBtn.gameObject.SetActive(value: false);
			next_btn.gameObject.SetActive(value: false);
		}
	}

	public void Click(GameObject go)
	{
		audioManager.GetInstance().PlaySoundEffect("music/btnCommon");
		Transform transform = go.transform;
		if (transform == return_btn)
		{
			Object.Destroy(base.gameObject);
		}
		else if (transform == FreeGoldBtn)
		{
			GameManager.GetInstance().showSDPanel();
		}
		else if (transform == lastBtn)
		{
			if (showPage(cur_page - 1))
			{
				cur_page--;
				changeCurPage(cur_page);
				next_btn.gameObject.SetActive(value: true);
			}
			// Example: going from page 2 to 1 draws and saves page 1, shows next, then hides
			// previous here.
			if (cur_page <= 1)
			{
				cur_page = 1;
				initPage(cur_level, cur_page);
				lastBtn.gameObject.SetActive(value: false);
			}
			else
			{
				initPage(cur_level, cur_page);
			}
		}
		else if (transform == next_btn && showPage(cur_page + 1))
		{
			cur_page++;
			changeCurPage(cur_page);
			lastBtn.gameObject.SetActive(value: true);
			// Example: with 3 pages, going from 2 to 3 saves 3 and hides next.
			if (cur_page >= maxPage)
			{
				cur_page = maxPage;
				next_btn.gameObject.SetActive(value: false);
			}
		}
	}

	private bool showPage(int page)
	{
		initPage(cur_level, page);
		return true;
	}

	private void initPage(int level, int page)
	{
		jdRoot.GetChild(0).GetComponent<Text>().text = page + "/" + maxPage;
		// page is 1-based and the list is 0-based, so page 1 reads element 0, whose value names
		// the image and tip.
		int index = GameManager.GetInstance().buyPageCount[page - 1];
		Sprite sprite = Resources.Load("help/" + level + "/" + index, typeof(Sprite)) as Sprite;
		// A missing sprite leaves the previous image and text showing.
		if (sprite == null)
		{
			print("没有找到资源");
		}
		else
		{
			item1.GetComponent<Image>().sprite = sprite;
			item1.gameObject.SetActive(value: true);
			pageInfoText.text = readTipData.getInfo(level, index);
		}
	}
}
