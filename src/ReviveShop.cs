/*
 * Revive prompt that pauses the game and offers a revival, either paid in gold or through the
 * Confirm path, with a five-second countdown that falls back to the game-over screen. Start prices
 * the gold button and starts a one-second timer, whose callback lowers a shared counter that
 * Update polls every frame. Each accept path uses up a revival, restores the running state and
 * time scale, and destroys the panel. Cancel destroys it and shows game over.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Timers;

public class ReviveShop : MonoBehaviour
{
    public UIManager.GameState preGameState;
	//宝箱
	private static Dictionary<string, int> bx;

	public UISprite uiTimer;
	
	private float timeCount;
	private Timer timer;
	private int time;

	public BoxCollider cost_btn_collider;
	public UIImageButton cost_imgbtn;
	public UISprite cost_bg;

	int cost;
	
	// Use this for initialization
	void Start ()
	{
		Time.timeScale = 0f;  
		timeCount = 5.0f;
		Debug.Log (timeCount);

		// The price is (3 - RevivalCount) * 1000: 1000 gold with two revivals left, 2000 with one.
		// Below that amount the gold button is disabled and only its background shows the price.
		if (UserData.Instance.player_gold_num >= (2 - ExtraData.RevivalCount + 1) * 1000) {
			cost_btn_collider.enabled = true;
			cost_imgbtn.enabled = true;

			if(ExtraData.RevivalCount == 2){
				cost_imgbtn.normalSprite = "1000";
				cost_imgbtn.hoverSprite = "10001";
				cost_imgbtn.pressedSprite = "10001";
				cost = 1000;
			}else if(ExtraData.RevivalCount == 1){
				cost_imgbtn.normalSprite = "2000";
				cost_imgbtn.hoverSprite = "20001";
				cost_imgbtn.pressedSprite = "20001";
				cost = 2000;
			}
		}else {
			cost_btn_collider.enabled = false;
			cost_imgbtn.enabled = false;

			if(ExtraData.RevivalCount == 2){
				cost_bg.ChangeSprite("10001");
			}else{
				cost_bg.ChangeSprite("20001");
			}
		}
		
		
		time=5;
		// A System.Timers.Timer counts wall-clock time, so it keeps ticking while timeScale is
		// zero.
		timer = new System.Timers.Timer();  
		timer.Interval = 1000;  
		timer.Elapsed += new ElapsedEventHandler(TimeChange); 
		timer.Start();
	}
	
	void TimeChange(object sender, ElapsedEventArgs e)
	{
		time--;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(time<=0){
			timer.Stop();
			time=5;
			Cancel();
		}else{
			uiTimer.ChangeSprite(time.ToString());
		}
	}

	void ButtonMessage (GameObject obj)
	{
		switch (obj.name) {
				
		case "Confirm":
			Debug.Log ("充钱复活");
			SDK_Manager.instance.ShowNative();
			Confirm ();
			break;
			
		case "CostRevival":
			CostConfirm();
			break;

		case "Cancel":
			Cancel ();
			break;
		}
	}
	
	void Confirm ()
	{

		if (!ExtraData.HasRevivalCount()) {
			return;
		}
		
		ExtraData.UpdateRevivalCount ();

		MoneyGoldConfig.Instance.getMoneyGoldByItemId(10);

		UIManager.shieldProp = 1f;

		PlayerManager.playerState=PlayerManager.PlayerState.Resurrection;
		UIManager.gameState = UIManager.GameState.run;
        Time.timeScale = 1f;
		NGUITools.Destroy (gameObject);
	}

	void CostConfirm(){

		if (!ExtraData.HasRevivalCount()) {
			return;
		}

		ExtraData.UpdateRevivalCount ();

		// cost is set only in Start and stays 0 when RevivalCount is neither 1 nor 2.
		UserData.Instance.player_gold_num -= cost;
		GameData.Instance.WriteUserData ();

		MoneyGoldConfig.Instance.getMoneyGoldByItemId(10);

		UIManager.shieldProp = 1f;
		
		PlayerManager.playerState=PlayerManager.PlayerState.Resurrection;
		UIManager.gameState = UIManager.GameState.run;
        Time.timeScale = 1f;
		NGUITools.Destroy (gameObject);
	}

	void OnDestroy ()
	{
		if (timer != null) timer.Dispose ();
	}

	public void Close ()
	{
		NGUITools.Destroy (gameObject);
	}
	
	void Cancel ()
	{
		NGUITools.Destroy (gameObject);
		UIManager.UIManagerScript.ShowGameOver(this.transform.localPosition.z - 25.0F);
	}
}
