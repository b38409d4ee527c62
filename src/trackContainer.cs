/*
 * Runs a track selection screen where each child of this object is a track model, shown one at a
 * time with the thumbnail at the same index in model_tn. The selected index persists under the
 * PlayerPrefs key "track", money under "money", and purchased tracks as "-N-" markers under
 * "unlockedtracks". setTrackValues refreshes name, difficulty, price and lock state after each
 * change. unlock opens the purchase panel, buyTrack pays and records the marker, and
 * buyTrackCancel closes the panel.
 */
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.UI;

public class trackContainer : MonoBehaviour {

	private List<GameObject> models;
	public List<GameObject> model_tn;

	private int selectionIndex;

	public Text difficult;
	public Text brake;
	public Text trackName;
	public Image locked;
	public Image unlockPanel;
	public Image selectBtn;
	public Image buyBtn;
	public Text priceText;
	public Text buyInfoText;
	private int price;
	public Text moneyText;

	private string unlockedTracks;
	private int money;
    // Use this for initialization
    void Start()
    {
		
		unlockPanel.gameObject.SetActive(false);
		buyBtn.gameObject.SetActive(false);
		selectBtn.gameObject.SetActive(false);
		
		money = PlayerPrefs.GetInt("money", 0);
		moneyText.text = ""+money+"$";
		unlockedTracks = PlayerPrefs.GetString("unlockedtracks", string.Empty);
		
		
		// The stored index is used directly, so it must be below both the child count and
		// model_tn's count or the indexing below throws.
		selectionIndex = PlayerPrefs.GetInt("track", 0);
        models = new List<GameObject>();

        // Children are collected in hierarchy order, so child position i is track index i and
        // pairs with model_tn[i].
        foreach (Transform t in transform)
        {
            models.Add(t.gameObject);
            t.gameObject.SetActive(false);
        }
        models[selectionIndex].SetActive(true);
		
		foreach(GameObject g in model_tn){
			g.SetActive(false);
		}
		model_tn[selectionIndex].SetActive(true);
		
		setTrackValues();
    }

    // Update is called once per frame
    void Update () {
		
	}
	
	public void nextTrack(){
		// Navigation stops at the last model rather than wrapping around.
		if(selectionIndex < models.Count-1){
			selectionIndex++;
			foreach(Transform t in transform){
				t.gameObject.SetActive(false);
			}
			
			models[selectionIndex].SetActive(true);
			PlayerPrefs.SetInt("track",selectionIndex);
			PlayerPrefs.Save();
			foreach(GameObject g in model_tn){
				g.SetActive(false);
			}
		model_tn[selectionIndex].SetActive(true);
		setTrackValues();
		}
	}
	
	public void previousTrack(){
	if(selectionIndex > 0){
		selectionIndex--;
			foreach(Transform t in transform){
				t.gameObject.SetActive(false);
			}
			
			models[selectionIndex].SetActive(true);
			PlayerPrefs.SetInt("track",selectionIndex);
			PlayerPrefs.Save();
			foreach(GameObject g in model_tn){
				g.SetActive(false);
			}
		model_tn[selectionIndex].SetActive(true);
			setTrackValues();
		}
	}
	
	void setTrackValues(){
		bool isLocked=true;
		switch(selectionIndex){
			case 0:
				trackName.text = "Ring Park Circuit";
				difficult.text = "■■";
				locked.gameObject.SetActive(false);
				priceText.text = string.Empty;
				price = 0;
			break;

			case 1:
				// A track counts as bought when its marker is present; for example, index 1 is
				// unlocked if the string contains "-1-".
				isLocked = !unlockedTracks.Contains("-1-");
				priceText.text =  "3000$";
				locked.gameObject.SetActive(isLocked);
				trackName.text = "Grand Raceway";
				difficult.text = "■■■";
				priceText.text = "Price: 3000$";
				price = 3000;
				break;
				
			case 2:
				isLocked = !unlockedTracks.Contains("-2-");
				priceText.text =  "5000$";
				locked.gameObject.SetActive(isLocked);
				trackName.text = "Bay Park Arena";
				difficult.text = "■■■";
				priceText.text = "Price: 5000$";
				price = 5000;
				break;
				
			case 3:
				isLocked = !unlockedTracks.Contains("-3-");
				priceText.text =  "Price: 8000$";
				price = 8000;
				locked.gameObject.SetActive(isLocked);
				trackName.text = "Rock Valley Circuit";
				difficult.text = "■■■■";
				break;
				
			case 4:
				difficult.text = "Expert";
				break;
				
		}
		
		// The lock state is recomputed here for every index, replacing the value set inside the
		// switch, and index 0 is always unlocked. With "-2-" stored and index 2, isLocked is
		// false, so select shows and buy hides.
		isLocked = !unlockedTracks.Contains("-"+selectionIndex.ToString()+"-");
		isLocked = selectionIndex == 0 ? false : isLocked;
		locked.gameObject.SetActive(isLocked);
		selectBtn.gameObject.SetActive(!isLocked);
		buyBtn.gameObject.SetActive(isLocked);
	}
	
	
	public void unlock(){
		unlockPanel.gameObject.SetActive(true);
		// The price shown is whatever setTrackValues last set for the current index.
		buyInfoText.text ="Price: "+price.ToString()+"$";
	}
	
	public void buyTrack(){
		// With too little money, only the panel text changes; the panel stays open and nothing is
		// saved.
		if(money < price){
			buyInfoText.text ="Not enough money!";
		}else{
			money -= price;
			// Appending index 3 to "-1-" gives "-1--3-", which still matches both the "-1-" and
			// "-3-" checks.
			unlockedTracks = unlockedTracks + "-"+selectionIndex.ToString()+"-";
			PlayerPrefs.SetString("unlockedtracks",unlockedTracks);
			PlayerPrefs.SetInt("money",money);
			PlayerPrefs.Save();
			
			moneyText.text = ""+money+"$";
			unlockPanel.gameObject.SetActive(false);
			setTrackValues();
		}
	}
	
	public void buyTrackCancel(){
		// Closes the panel without touching money or the unlocked tracks.
		unlockPanel.gameObject.SetActive(false);
	}
}
