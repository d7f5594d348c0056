/*
 * Runs the level menu, the pause and quit dialogs and the level loader for the scenes that carry
 * this component. A LoadLevel method writes a level number into levelText and opens the play
 * dialog. playDialogPlayButton later parses that text and starts one of four loading coroutines,
 * each showing an area image before loading the matching build index. Update turns Escape and Menu
 * key presses into a small state machine over the panels, with different rules for the Intro and
 * storyline scenes. Time.timeScale is shared state: pausing sets it to 0, and resume, restart,
 * quit and the loading coroutines set it back to 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;

public class load_Level : MonoBehaviour {
	
	/// <summary>
	/// Holds the latest async load so the loading coroutines can poll it from frame to frame.
	/// </summary>
	private AsyncOperation ao;
	public Text levelText; 
	public GameObject playDialogOverLay;
	public GameObject playDialog;
	public GameObject LoadingText;
	public GameObject Dungeon_Image;
	public GameObject CastleWalls_Image;
	public GameObject GreenPasture_Image;
	public GameObject RockyEnds_Image;
	public GameObject pause_Image;
	public GameObject pause;
	public GameObject quit_Dialog;
	public GameObject option_selectorOn;
	public GameObject option_selectorOff;
	public GameObject MenuOption;
	public GameObject MenuIcon;
	public GameObject about;
	public GameObject exit;
	private float num;
	public GameObject afterloading;
	private int on = 2;
	private int off = 3;
	/// <summary>
	/// Scene names compared in Update: the keys do nothing in Intro, and the storyline scene uses
	/// the menu panels instead of the pause panels.
	/// </summary>
	private string Intro = "Intro";
	private string storyline = "_storyLine";
	/// <summary>
	/// Hides afterloading three seconds after the scene starts; WaitForSeconds counts scaled time,
	/// so a timeScale of 0 would keep it on screen.
	/// </summary>
	void Awake() {
		StartCoroutine("waiting");
	}
	void Update () {
		
		// In ordinary level scenes the Menu key opens the pause panels, but only when neither is
		// already showing.
		if (Input.GetKeyDown(KeyCode.Menu)) {
			if (SceneManager.GetActiveScene().name != Intro) {
				if (SceneManager.GetActiveScene().name != storyline && pause_Image.activeInHierarchy == false && pause.activeInHierarchy == false ) {
					Time.timeScale = 0; // stop time
					pause_Image.SetActive (true);
					pause.SetActive (true);
				} 
			}
		}
		
		// The Escape blocks run in order and each returns after acting, so one press moves exactly
		// one step; without the return, the next block would see the pause just opened here as
		// active and open the quit dialog in the same frame.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			
			if (SceneManager.GetActiveScene().name != Intro) {
				
				if (SceneManager.GetActiveScene().name != storyline && pause_Image.activeInHierarchy == false && pause.activeInHierarchy == false) {
					
					Time.timeScale = 0; // stop time
					pause_Image.SetActive (true);
					pause.SetActive (true);
					return;
				}
			}
		}
		
		if (Input.GetKeyDown(KeyCode.Escape)) {
			
			if (SceneManager.GetActiveScene().name !=Intro) {
				
				// A second Escape while paused swaps the pause panel for the quit dialog, keeping
				// the pause image and stopped time.
				if (SceneManager.GetActiveScene().name != storyline  && pause_Image.activeInHierarchy == true && pause.activeInHierarchy == true ) {
					Time.timeScale = 0; // stop time
					pause_Image.SetActive (true);
					pause.SetActive (false);
					quit_Dialog.SetActive(true);
					return;
				}
			}
		}
		
		if (Input.GetKeyDown(KeyCode.Escape)) {
			// In the storyline scene, Escape with no overlay showing opens the overlay and the
			// menu options.
			if (SceneManager.GetActiveScene().name == storyline  && playDialogOverLay.activeInHierarchy == false && MenuOption.activeInHierarchy == false) {
				playDialogOverLay.SetActive(true);
				MenuOption.SetActive(true);
				about.SetActive(false);
				return;
			}
		}
		if (Input.GetKeyDown(KeyCode.Escape)) {
			
			// Escape again while the menu is showing switches to the exit dialog.
			if (SceneManager.GetActiveScene().name == storyline  && playDialogOverLay.activeInHierarchy == true && MenuOption.activeInHierarchy == true ) {
				playDialogOverLay.SetActive(true);
				MenuOption.SetActive(false);
				about.SetActive(false);
				exit.SetActive(true);
				return;
			}
		}
		
		if (Input.GetKeyDown(KeyCode.Escape)) {
			
			// While the exit dialog is open, Escape leaves the panels as they are.
			if (SceneManager.GetActiveScene().name == storyline  && playDialogOverLay.activeInHierarchy == true && MenuOption.activeInHierarchy == false && exit.activeInHierarchy == true) {
				playDialogOverLay.SetActive(true);
				MenuOption.SetActive(false);
				about.SetActive(false);
				exit.SetActive(true);
				return;
			}
		}
		
		if (Input.GetKeyDown(KeyCode.Escape)) {
			
			// Escape from the about panel returns to the menu options and keeps the overlay.
			if (SceneManager.GetActiveScene().name == storyline  && playDialogOverLay.activeInHierarchy == true && MenuOption.activeInHierarchy == false && about.activeInHierarchy == true) {
				
				playDialogOverLay.SetActive(true);
				MenuOption.SetActive(true);
				about.SetActive(false);
				exit.SetActive(false);
				return;
			}
		}
		if (Input.GetKeyDown(KeyCode.Escape)) {
			
			if (SceneManager.GetActiveScene().name == storyline && exit.activeInHierarchy == true ) {
				return;
			}
		}
	}
	
	public void PauseLevel() {
		Time.timeScale = 0; // stop time
		pause_Image.SetActive (true);
		pause.SetActive (true);
	}
	public void ResumeLevel() {
		pause.SetActive (false);
		pause_Image.SetActive (false);
		Time.timeScale = 1; // normal time
	}
	
	/// <summary>
	/// Both this and Menu set timeScale to 1, so opening or closing the menu never leaves time
	/// stopped.
	/// </summary>
	public void ReturnMenu() {
		MenuIcon.SetActive(true);
		MenuOption.SetActive(false);
		playDialogOverLay.SetActive(false);
		Time.timeScale = 1;
	}
	
	public void Menu() {
		MenuIcon.SetActive(false);
		playDialogOverLay.SetActive(true);
		MenuOption.SetActive(true);
		Time.timeScale = 1;
	}
	
	/// <summary>
	/// Time stays stopped here, and QuitNo goes back to the pause panel without resuming it.
	/// </summary>
	public void QuitLevel() {
		pause.SetActive (false);
		quit_Dialog.SetActive (true);
	}
	/// <summary>
	/// timeScale is global and carries into the next scene, so time must run again before loading.
	/// </summary>
	public void QuitYes() {
		Time.timeScale = 1;//resume time 
		// Started by name with argument 1: changeScene loads the menu and level map.
		StartCoroutine("changeScene",1);
	}
	public void QuitNo() {
		quit_Dialog.SetActive (false);
		pause.SetActive (true);
	}
	
	public void ExitGameIcon() {
		MenuOption.SetActive (false);
		exit.SetActive (true);
	}
	public void ExitGameYes() {
		afterloading.SetActive (true);
		Application.Quit (); //EXIT
	}
	public void ExitGameNo() {
		MenuOption.SetActive (true);
		exit.SetActive (false);
	}
	
	public void AboutGameIcon(){
		MenuOption.SetActive (false);
		playDialogOverLay.SetActive(true);
		about.SetActive (true);
	}
	public void ExitAbout(){
		playDialogOverLay.SetActive(false);
		about.SetActive (false);
		MenuOption.SetActive (true);
	}
	
	/// <summary>
	/// Writes the same on and off pair as zeroAudio in the audio scripts but only moves the
	/// selector; the mixer and sources change when those scripts next run Awake and read the keys.
	/// </summary>
	public void soundOFF(){
		option_selectorOff.SetActive(true);
		option_selectorOn.SetActive(false);
		PlayerPrefs.SetInt ("off",0);
		PlayerPrefs.SetInt ("on",2);
		
	}
	/// <summary>
	/// Sound-on counterpart (on 1, off 1), which also reaches the audio only at the audio scripts'
	/// next Awake.
	/// </summary>
	public void soundON(){
		option_selectorOn.SetActive(true);
		option_selectorOff.SetActive(false);
		PlayerPrefs.SetInt ("on",1);
		PlayerPrefs.SetInt ("off",1);
	}
	
	/// <summary>
	/// Resets timeScale first, since a paused game would otherwise reload with time stopped, then
	/// reloads the active scene by name.
	/// </summary>
	public void ReStratLevel() {
		Time.timeScale = 1; // normal time again
		SceneManager.LoadScene (SceneManager.GetActiveScene().name);//restart this level
	}
	/// <summary>
	/// Closes the play dialog. Time is restored first because WaitForSeconds uses scaled time, and
	/// the half-second wait lets playDialogOut play before the dialog and overlay are deactivated.
	/// </summary>
	IEnumerator wastTime()
	{
		Time.timeScale = 1;
		playDialog.GetComponent<Animator>().Play("playDialogOut");
		
		yield return new WaitForSeconds(.5f);
		
		playDialog.SetActive(false);
		playDialogOverLay.SetActive(false);
		
	}
	
	IEnumerator waiting(){
		yield return new WaitForSeconds (3);
		afterloading.SetActive (false);
	}
	
	IEnumerator go()
	{
		for (int i = 0; i<6; i++) {
			
			
			Debug.Log (i);
			
			if (i == 0) {
				
				Dungeon_Image.SetActive (true);
				
			} 
			
			yield return new WaitForSeconds (1);
			
			
		}
		
	}
	
	/// <summary>
	/// Loads build index x with no loading screen, such as the menu and level map for QuitYes.
	/// </summary>
	IEnumerator changeScene(int x){
		
		ao = SceneManager.LoadSceneAsync (x);
		
		yield return ao;
		
	}
	
	/// <summary>
	/// Dungeon loader. It shows the area image, adds the loading text after 2 seconds and waits 11
	/// more, so the load starts 13 seconds in. With allowSceneActivation false, Unity holds the
	/// load at progress 0.9. The loop polls each frame and allows activation once it reads 0.9,
	/// after which isDone turns true and the loop ends.
	/// </summary>
	IEnumerator changeScene1(int x){
		
		Time.timeScale = 1;
		
		Dungeon_Image.SetActive (true);
		
		yield return new WaitForSeconds (2);
		
		LoadingText.SetActive (true);
		
		yield return new WaitForSeconds (11);
		
		ao = SceneManager.LoadSceneAsync (x);
		ao.allowSceneActivation = false;
		
		while (!ao.isDone) {
			
			Debug.Log (ao.progress);
			
			
			if(ao.progress == .9f){
				ao.allowSceneActivation = true;
			}
			
			Debug.Log (ao.progress);
			
			yield return null;
		}
		
	}
	
	/// <summary>
	/// Same sequence as changeScene1, but with the castle walls image.
	/// </summary>
	IEnumerator changeScene2(int x){
		
		Time.timeScale = 1;
		
		CastleWalls_Image.SetActive (true);
		
		yield return new WaitForSeconds (2);
		
		LoadingText.SetActive (true);
		
		yield return new WaitForSeconds (11);
		
		ao = SceneManager.LoadSceneAsync (x);
		ao.allowSceneActivation = false;
		
		while (!ao.isDone) {
			
			Debug.Log (ao.progress);
			
			
			if(ao.progress == .9f){
				ao.allowSceneActivation = true;
			}
			
			Debug.Log (ao.progress);
			
			yield return null;
		}
		
	}
	
	/// <summary>
	/// Same sequence, with the green pasture image.
	/// </summary>
	IEnumerator changeScene3(int x){
		
		Time.timeScale = 1;
		
		GreenPasture_Image.SetActive (true);
		
		yield return new WaitForSeconds (2);
		
		LoadingText.SetActive (true);
		
		yield return new WaitForSeconds (11);
		
		ao = SceneManager.LoadSceneAsync (x);
		ao.allowSceneActivation = false;
		
		while (!ao.isDone) {
			
			Debug.Log (ao.progress);
			
			
			if(ao.progress == .9f){
				ao.allowSceneActivation = true;
			}
			
			Debug.Log (ao.progress);
			
			yield return null;
		}
		
	}
	
	/// <summary>
	/// Same sequence, with the rocky ends image.
	/// </summary>
	IEnumerator changeScene4(int x){
		
		Time.timeScale = 1;
		
		RockyEnds_Image.SetActive (true);
		
		yield return new WaitForSeconds (2);
		
		LoadingText.SetActive (true);
		
		yield return new WaitForSeconds (11);
		
		ao = SceneManager.LoadSceneAsync (x);
		ao.allowSceneActivation = false;
		
		while (!ao.isDone) {
			
			Debug.Log (ao.progress);
			
			
			if(ao.progress == .9f){
				ao.allowSceneActivation = true;
			}
			
			Debug.Log (ao.progress);
			
			yield return null;
		}
		
	}
	
	public void playDialogBackButton()
	{
		// Started by name, so the string must match the coroutine's name exactly; a mismatch shows
		// up only at run time.
		StartCoroutine ("wastTime");
		
	}
	
	public void playDialogPlayButton()
	{
		// levelText must hold a number, as the LoadLevel methods set it; any other text makes
		// float.Parse throw a FormatException.
		num = float.Parse(levelText.text);
		
		// Level n loads build index n + 1, and the area image follows groups of five: 1–5 dungeon,
		// 6–10 castle walls, 11–15 green pasture, 16–20 rocky ends. For example, "12" parses to 12
		// and starts changeScene3 with index 13. A number outside 1–20 starts nothing.
		if (num == 1) {
			
			StartCoroutine("changeScene1",2);
			
		} else if (num == 2) {
			
			StartCoroutine("changeScene1",3);
			
		} else if (num == 3) {
			
			StartCoroutine("changeScene1",4);
			
		} else if (num == 4) {
			
			StartCoroutine("changeScene1",5);
			
		} else if (num == 5) {
			
			StartCoroutine("changeScene1",6);
			
		} else if (num == 6) {
			
			StartCoroutine("changeScene2",7);
			
		} else if (num == 7) {
			
			StartCoroutine("changeScene2",8);
			
		} else if (num == 8) {
			
			StartCoroutine("changeScene2",9);
			
		} else if (num == 9) {
			
			StartCoroutine("changeScene2",10);
			
		} else if (num == 10) {
			
			StartCoroutine("changeScene2",11);
			
		} else if (num == 11) {
			
			StartCoroutine("changeScene3",12);
			
		}  
		else if (num == 12) {
			
			StartCoroutine("changeScene3",13);
			
		}  
		else if (num == 13) {
			
			StartCoroutine("changeScene3",14);
			
		}  
		else if (num == 14) {
			
			StartCoroutine("changeScene3",15);
			
		}  
		else if (num == 15) {
			
			StartCoroutine("changeScene3",16);
			
		}  
		else if (num == 16) {
			
			StartCoroutine("changeScene4",17);
			
		}  
		else if (num == 17) {
			
			StartCoroutine("changeScene4",18);
			
		}  
		else if (num == 18) {
			
			StartCoroutine("changeScene4",19);
			
		}  
		else if (num == 19) {
			
			StartCoroutine("changeScene4",20);
			
		}  
		else if (num == 20) {
			
			StartCoroutine("changeScene4",21);
			
		}  
		
	}
	
	/// <summary>
	/// The text written here is what playDialogPlayButton later parses, so it must stay a plain
	/// number.
	/// </summary>
	public void LoadLevel1()
	{
		playDialogOverLay.SetActive(true);
		
		levelText.text = "1";

		playDialog.SetActive(true);
		
		playDialog.GetComponent<Animator> ().Play ("playDialog");
		
	}
	
	public void LoadLevel2()
	{
		
		playDialogOverLay.SetActive(true);
		
		levelText.text = "2";
		
		playDialog.SetActive(true);
		
		playDialog.GetComponent<Animator> ().Play ("playDialog");
		
	}
	
	public void LoadLevel3()
	{
		
		playDialogOverLay.SetActive(true);
		
		levelText.text = "3";
		
		playDialog.SetActive(true);
		
		playDialog.GetComponent<Animator> ().Play ("playDialog");
		
	}
	
	public void LoadLevel4()
	{
		
		playDialogOverLay.SetActive(true);
		
		levelText.text = "4";
		
		playDialog.SetActive(true);
		
		playDialog.GetComponent<Animator> ().Play ("playDialog");
		
	}
	
	public void LoadLevel5()
	{
		playDialog.SetActive(true);
		
		playDialogOverLay.SetActive(true);
		levelText.text = "5";
		
		playDialog.GetComponent<Animator> ().Play ("playDialog");
		
	}
	
	public void LoadLevel6()
	{
		playDialogOverLay.SetActive(true);
		
		levelText.text = "6";
		
		playDialog.SetActive(true);
		
		playDialog.GetComponent<Animator> ().Play ("playDialog");
		
	}
	
	public void LoadLevel7()
	{
		playDialogOverLay.SetActive(true);
		
		levelText.text = "7";
		
		playDialog.SetActive(true);
		
		playDialog.GetComponent<Animator> ().Play ("playDialog");
		
	}
	
	public void LoadLevel8()
	{
		playDialogOverLay.SetActive(true);
		
		levelText.text = "8";
		
		playDialog.SetActive(true);
		
		playDialog.GetComponent<Animator>().Play("playDialog");
		
	}
	
	public void LoadLevel9()
	{
		playDialogOverLay.SetActive(true);
		
		levelText.text = "9";
		
		playDialog.SetActive(true);
		
		playDialog.GetComponent<Animator>().Play("playDialog");
		
	}
	
	public void LoadLevel10()
	{
		playDialogOverLay.SetActive(true);
		
		levelText.text = "10";
		
		playDialog.SetActive(true);
		
		playDialog.GetComponent<Animator>().Play("playDialog");
		
	}
	
	public void LoadLevel11()
	{
		playDialogOverLay.SetActive(true);
		
		levelText.text = "11";
		
		playDialog.SetActive(true);
		
		playDialog.GetComponent<Animator> ().Play ("playDialog");
		
	}
	public void LoadLevel12()
	{
		playDialogOverLay.SetActive(true);
		
		levelText.text = "12";
		
		playDialog.SetActive(true);
		
		playDialog.GetComponent<Animator> ().Play ("playDialog");
		
	}
	/// <summary>
	/// From level 13 on, the dialog enters with the playDialogIn state instead of playDialog.
	/// </summary>
	public void LoadLevel13()
	{
		levelText.text = "13";
		
		playDialog.SetActive(true);
		
		playDialogOverLay.SetActive(true);
		
		playDialog.GetComponent<Animator> ().Play ("playDialogIn");
		
	}
	public void LoadLevel14()
	{
		levelText.text = "14";
		
		playDialog.SetActive(true);
		
		playDialogOverLay.SetActive(true);
		
		playDialog.GetComponent<Animator>().Play("playDialogIn");
	}
	public void LoadLevel15()
	{
		levelText.text = "15";
		
		playDialog.SetActive(true);
		
		playDialogOverLay.SetActive(true);
		
		playDialog.GetComponent<Animator>().Play("playDialogIn");
	}
	public void LoadLevel16()
	{
		levelText.text = "16";
		
		playDialog.SetActive(true);
		
		playDialogOverLay.SetActive(true);
		
		playDialog.GetComponent<Animator>().Play("playDialogIn");
	}
	public void LoadLevel17()
	{
		levelText.text = "17";
		
		playDialog.SetActive(true);
		
		playDialogOverLay.SetActive(true);
		
		playDialog.GetComponent<Animator>().Play("playDialogIn");
	}
	public void LoadLevel18()
	{
		levelText.text = "18";
		
		playDialog.SetActive(true);
		
		playDialogOverLay.SetActive(true);
		
		playDialog.GetComponent<Animator>().Play("playDialogIn");
	}
	public void LoadLevel19()
	{
		levelText.text = "19";
		
		playDialog.SetActive(true);
		
		playDialogOverLay.SetActive(true);
		
		playDialog.GetComponent<Animator>().Play("playDialogIn");
	}
	public void LoadLevel20()
	{
		levelText.text = "20";
		
		playDialog.SetActive(true);
		
		playDialogOverLay.SetActive(true);
		
		playDialog.GetComponent<Animator>().Play("playDialogIn");
	}
}
