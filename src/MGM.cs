/*
 * Button handlers for a menu scene. Most of them show or hide one panel GameObject, and the rest
 * load a game scene by name. Each scene-loading handler first sets Time.timeScale back to 1, so a
 * game left paused does not start frozen. The war game handler also clears static flags on
 * SoldierMove, Make and ESoldier, and the AA weapon buttons set ChooseW.wType before loading. The
 * tutorial and tower story handlers page through their panels by making one page active and hiding
 * the others.
 */
using UnityEngine;
using UnityEngine.UI;     
using UnityEngine.SceneManagement;

public class MGM : MonoBehaviour
{
    public GameObject TutorialUI;
    public GameObject page1;
    public GameObject page2;
    public GameObject Wg;
    public GameObject Db;
    public GameObject Fi;
    public GameObject Fitu;
    public GameObject Aa;
    public GameObject Aatu;
    public GameObject Aaw;
    public GameObject Td;
    public GameObject TowerTu;
    public GameObject TowerStoryP0;
    public GameObject TowerStoryP1;
    public GameObject TowerStoryP2;
    public GameObject TowerStoryP3;
    public GameObject TowerStoryP4;
    public GameObject TowerStoryP5;
    public GameObject TowerStoryP6;
    public GameObject TowerStoryP7;
    
    void Start()
    {   
        
    }

    // Update is called once per frame
    void Update()
    {
               
        
    }
    public void OpenWarGameMenu()
    {
        Wg.SetActive(true);
    }
    public void CloseWarGameMenu()
    {
        Wg.SetActive(false);
    }
    public void WarGame()
    {
        // The static resets below still reach the new scene, because static fields survive a scene
        // load.
        SceneManager.LoadScene("TestScene");
        Time.timeScale = 1;
        // Clears all four order flags that MoveButton sets, so soldiers in the new scene begin
        // with no standing order. havewall false matches the state Wall leaves after its wall is
        // destroyed.
        SoldierMove.gob = false;
        SoldierMove.gete = false;
        SoldierMove.geteh = false;
        SoldierMove.goh = false;
        Make.havewall = false;
        ESoldier.move = false;
    }
    public void BackToMain()
    {
        SceneManager.LoadScene("main");
    }
    public void OpenDropBall()
    {
        Db.SetActive(true);
    }
    public void CloseDropBall()
    {
        Db.SetActive(false);
    }
    public void DropBall()
    {
        SceneManager.LoadScene("DropBall");
        Time.timeScale = 1;
    }
    /// <summary>
    /// Always reopens on the first page, whatever page was showing when the tutorial was last
    /// closed.
    /// </summary>
    public void Tutorialmenuopen(){
        TutorialUI.SetActive(true);
        page1.SetActive(true);
        page2.SetActive(false);
    }
    /// <summary>
    /// page1 is left as it is, but Tutorialmenuopen resets both pages, so the next open still
    /// starts on page 1.
    /// </summary>
    public void Tutorialmenuclose(){
        TutorialUI.SetActive(false);
        page2.SetActive(false);
    }
    public void nextpage(){
        page2.SetActive(true);
        page1.SetActive(false);
    }
    public void uppage(){
        page1.SetActive(true);
        page2.SetActive(false);
    }
    public void OpenFighterMenu(){
        Fi.SetActive(true);
    }
    public void CloseFighterMenu(){
        Fi.SetActive(false);
    }
    public void Fighter(){
        SceneManager.LoadScene("fighter");
        Time.timeScale = 1;
    }
    
    public void CloseFighterTu(){
        Fitu.SetActive(false);
    }
     public void OpenFighterTu(){
        Fitu.SetActive(true);
    }
    public void OpenAAMenu(){
        Aa.SetActive(true);
    }
    public void CloseAAMenu(){
        Aa.SetActive(false);
    }
    public void AA(){
        SceneManager.LoadScene("AA");
        Time.timeScale = 1;
    }
    
    
    public void AAWopen(){
        Aaw.SetActive(true);
    }
    public void AAWclose(){
        Aaw.SetActive(false);
    }
    /// <summary>
    /// Both weapon buttons end in AA, which loads the AA scene. The only difference is the value
    /// left in the static ChooseW.wType: 1 here and 2 in AAWCR.
    /// </summary>
    public void AAWCB()
    {
        ChooseW.wType = 1;
        AA();
    }
    public void AAWCR()
    {
        ChooseW.wType = 2;
        AA();
    }
    public void OpenTdmenu(){
        Td.SetActive(true);
    }
    public void CloseTdmenu(){
        Td.SetActive(false);
    }
    public void GoTow(){
        SceneManager.LoadScene("TowerDef");
        Time.timeScale = 1;
        // Stores 1 under the showload key in PlayerPrefs, where the value outlives the scene
        // change.
        PlayerPrefs.SetInt("showload", 1);
    }
    public void OpenTowTu()
    {
        TowerTu.SetActive(true);
    }
    public void CloseTowTu()
    {
        TowerTu.SetActive(false);
    }
    /// <summary>
    /// P0 is shown together with page 1, and no TowerStoryToPage method touches it, so it stays up
    /// behind every page until CloseTowStory.
    /// </summary>
    public void OpenTowStory()
    {
        TowerStoryP0.SetActive(true);
        TowerStoryP1.SetActive(true);
    }
    /// <summary>
    /// Hides all eight story objects, P0 included, so the next open starts cleanly from page 1.
    /// </summary>
    public void CloseTowStory()
    {
        TowerStoryP0.SetActive(false);
        TowerStoryP1.SetActive(false);
        TowerStoryP2.SetActive(false);
        TowerStoryP3.SetActive(false);
        TowerStoryP4.SetActive(false);
        TowerStoryP5.SetActive(false);
        TowerStoryP6.SetActive(false);
        TowerStoryP7.SetActive(false);
    }
    /// <summary>
    /// Each TowerStoryToPage method sets all seven pages and leaves only its own page active, so
    /// pages can be visited in any order without two showing at once. A new page must be added to
    /// every one of these methods and to CloseTowStory.
    /// </summary>
    public void TowerStoryToPage1()
    {
        
        TowerStoryP1.SetActive(true);
        TowerStoryP2.SetActive(false);
        TowerStoryP3.SetActive(false);
        TowerStoryP4.SetActive(false);
        TowerStoryP5.SetActive(false);
        TowerStoryP6.SetActive(false);
        TowerStoryP7.SetActive(false);
    }
    public void TowerStoryToPage2()
    {
        TowerStoryP1.SetActive(false);
        TowerStoryP2.SetActive(true);
        TowerStoryP3.SetActive(false);
        TowerStoryP4.SetActive(false);
        TowerStoryP5.SetActive(false);
        TowerStoryP6.SetActive(false);
        TowerStoryP7.SetActive(false);
    }
    public void TowerStoryToPage3()
    {
        TowerStoryP1.SetActive(false);
        TowerStoryP2.SetActive(false);
        TowerStoryP3.SetActive(true);
        TowerStoryP4.SetActive(false);
        TowerStoryP5.SetActive(false);
        TowerStoryP6.SetActive(false);
        TowerStoryP7.SetActive(false);
    }
    public void TowerStoryToPage4()
    {
        TowerStoryP1.SetActive(false);
        TowerStoryP2.SetActive(false);
        TowerStoryP3.SetActive(false);
        TowerStoryP4.SetActive(true);
        TowerStoryP5.SetActive(false);
        TowerStoryP6.SetActive(false);
        TowerStoryP7.SetActive(false);
    }
    public void TowerStoryToPage5()
    {
        TowerStoryP1.SetActive(false);
        TowerStoryP2.SetActive(false);
        TowerStoryP3.SetActive(false);
        TowerStoryP4.SetActive(false);
        TowerStoryP5.SetActive(true);
        TowerStoryP6.SetActive(false);
        TowerStoryP7.SetActive(false);
    }
    public void TowerStoryToPage6()
    {
        TowerStoryP1.SetActive(false);
        TowerStoryP2.SetActive(false);
        TowerStoryP3.SetActive(false);
        TowerStoryP4.SetActive(false);
        TowerStoryP5.SetActive(false);
        TowerStoryP6.SetActive(true);
        TowerStoryP7.SetActive(false);
    }
    public void TowerStoryToPage7()
    {
        TowerStoryP1.SetActive(false);
        TowerStoryP2.SetActive(false);
        TowerStoryP3.SetActive(false);
        TowerStoryP4.SetActive(false);
        TowerStoryP5.SetActive(false);
        TowerStoryP6.SetActive(false);
        TowerStoryP7.SetActive(true);
    }

}
