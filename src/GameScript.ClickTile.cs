/*
 * Handles button clicks by reading the name of EventSystem.current.currentSelectedGameObject and
 * branching on it. Clicking one of the eight tiles T1–T8 records that tile in nVar.TS. Then,
 * depending on the tile's state string in nVar, it opens a buy box (state "L"), opens a build box
 * (empty state), or marks the tile and recolours its bar. The buy, build and demolish confirm
 * buttons arrive as later, separate calls and read nVar.TS to find their tile, so a tile click
 * must come first. Other buttons spend the Wood, Gold, Food and Ore counters in nVar on arrows and
 * bottles, and show a short floating "+" popup.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public partial class GameScript : MonoBehaviour
{
    /// <summary>
    /// Takes no arguments: the clicked button is known only through currentSelectedGameObject.name,
    /// and each block below compares that name with a fixed button name. The tile branches can
    /// return early. All other checks run in sequence, but every group tests for different names,
    /// so at most one group acts on a given click.
    /// </summary>
    public void ClickTile()
    {
        // Maps a tile's one-letter type code to the resource colour of its bar: S gives
        // Color_Wood, F gives Color_Food, M gives Color_Ore and C gives Color_Gold. These are the
        // same codes that BForest, BFarm, BOre and BMarket store in BType further down.
        Color ChangeColorBar(string T)
        {
            // Starts as default(Color), with every component zero, and that is what any code other
            // than the four listed gets back.
            Color barColor = default(Color);
            if (T == "S")
            {
                barColor = Color_Wood;
            }
            else if (T == "F")
            {
                barColor = Color_Food;
            }
            else if (T == "M")
            {
                barColor = Color_Ore;
            }
            else if (T == "C")
            {
                barColor = Color_Gold;
            }
            return barColor;
        }

        // QBox must have children named Buy, Build and Demolish, because these lookups chain
        // .gameObject straight onto Find; they are repeated on every click rather than cached.
        GameObject QBoxBuy = QBox.transform.Find("Buy").gameObject;
        GameObject QBoxBuild = QBox.transform.Find("Build").gameObject;
        GameObject QBoxDemolish = QBox.transform.Find("Demolish").gameObject;

        // These are the price labels inside the buy box. A tile branch writes its own wood and
        // gold price into them just before it shows the box.
        GameObject QBoxBuyWood = QBox.transform.Find("Buy").gameObject.transform.Find("L").gameObject.transform.Find("Wood").gameObject.transform.Find("Text").gameObject;
        GameObject QBoxBuyGold = QBox.transform.Find("Buy").gameObject.transform.Find("L").gameObject.transform.Find("Gold").gameObject.transform.Find("Text").gameObject;
        // This is the demolish box's price label. Every T1x–T8x branch writes the same value, 100,
        // into it.
        GameObject QBoxDemolishGold = QBox.transform.Find("Demolish").gameObject.transform.Find("L").gameObject.transform.Find("Gold").gameObject.transform.Find("Text").gameObject;

        // For each tile vT1–vT8 under BoxC/BG/Center, two images are fetched. The Bar image is
        // only recoloured through ChangeColorBar, and its fill is never touched here. The BGBar
        // image only has its fillAmount set to 0 or 1.
        Image QvT1B = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT1").gameObject.transform.Find("Bar").gameObject.GetComponent<Image>();
        Image QvT1GB = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT1").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>();
        Image QvT2B = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT2").gameObject.transform.Find("Bar").gameObject.GetComponent<Image>();
        Image QvT2GB = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT2").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>();
        Image QvT3B = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT3").gameObject.transform.Find("Bar").gameObject.GetComponent<Image>();
        Image QvT3GB = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT3").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>();
        Image QvT4B = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT4").gameObject.transform.Find("Bar").gameObject.GetComponent<Image>();
        Image QvT4GB = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT4").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>();
        Image QvT5B = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT5").gameObject.transform.Find("Bar").gameObject.GetComponent<Image>();
        Image QvT5GB = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT5").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>();
        Image QvT6B = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT6").gameObject.transform.Find("Bar").gameObject.GetComponent<Image>();
        Image QvT6GB = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT6").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>();
        Image QvT7B = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT7").gameObject.transform.Find("Bar").gameObject.GetComponent<Image>();
        Image QvT7GB = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT7").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>();
        Image QvT8B = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT8").gameObject.transform.Find("Bar").gameObject.GetComponent<Image>();
        Image QvT8GB = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT8").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>();

        // Tile T1 branch. The T2–T8 branches below follow the same three-way pattern and differ
        // only in which nVar fields, vT object and buy prices they use.
        if (EventSystem.current.currentSelectedGameObject.name == "T1")
        {
            // Saves the tile name so that the later BLand, BDemolish and building-button clicks
            // know which tile they confirm for.
            nVar.TS = EventSystem.current.currentSelectedGameObject.name;
            // State "L": show the buy box with this tile's price, then return. These displayed
            // figures must match the checks in the BLand block, because that block is the only
            // place the cost is actually charged.
            if (nVar.T1 == "L")
            {
                QBoxBuy.SetActive(true);
                // Each box is placed at its tile's position, moved 20 units up, so it appears just
                // above the clicked tile.
                QBoxBuy.transform.position = new Vector2(vT1.transform.position.x, vT1.transform.position.y + 20f);
                QBoxBuyWood.GetComponent<Text>().text = "100";
                QBoxBuyGold.GetComponent<Text>().text = "100";
                // BGBar is cleared whenever a tile opens a box. Only tiles that reach the marking
                // path below keep a full background bar.
                QvT1GB.fillAmount = 0f;
                return;
            }
            // Empty state, reached after a purchase or a demolition: show the build box, where one
            // of the four building buttons picks the type.
            if (nVar.T1 == "")
            {
                QBoxBuild.SetActive(true);
                QBoxBuild.transform.position = new Vector2(vT1.transform.position.x, vT1.transform.position.y + 20f);
                QvT1GB.fillAmount = 0f;
                return;
            }
            // Any other state means a building type code is stored. The code sets T1R, colours the
            // bar from that code and fills the background bar. No box opens, and control falls
            // through to the later checks, none of which match the name T1.
            nVar.T1R = true;
            QvT1B.color = ChangeColorBar(nVar.T1);
            QvT1GB.fillAmount = 1f;
            // This flag is set to 1 instead of playing a clip. Sound_UpSkill, Sound_Coin and
            // Sound_Cancel in nVar are all set this way, whereas the Sound_Build and Sound_Coin
            // sources on this class are played directly.
            nVar.Sound_UpSkill = 1;

        }
        else if (EventSystem.current.currentSelectedGameObject.name == "T2")
        {
            nVar.TS = EventSystem.current.currentSelectedGameObject.name;
            if (nVar.T2 == "L")
            {
                QBoxBuy.SetActive(true);
                QBoxBuy.transform.position = new Vector2(vT2.transform.position.x, vT2.transform.position.y + 20f);
                // T2 costs 150 wood and 100 gold. Prices rise with the tile number, up to T8 at
                // 2400 wood and 1500 gold.
                QBoxBuyWood.GetComponent<Text>().text = "150";
                QBoxBuyGold.GetComponent<Text>().text = "100";
                QvT2GB.fillAmount = 0f;
                return;
            }
            if (nVar.T2 == "")
            {
                QBoxBuild.SetActive(true);
                QBoxBuild.transform.position = new Vector2(vT2.transform.position.x, vT2.transform.position.y + 20f);
                QvT2GB.fillAmount = 0f;
                return;
            }
            nVar.T2R = true;
            QvT2B.color = ChangeColorBar(nVar.T2);
            QvT2GB.fillAmount = 1f;
            nVar.Sound_UpSkill = 1;

        }
        else if (EventSystem.current.currentSelectedGameObject.name == "T3")
        {
            nVar.TS = EventSystem.current.currentSelectedGameObject.name;
            if (nVar.T3 == "L")
            {
                QBoxBuy.SetActive(true);
                QBoxBuy.transform.position = new Vector2(vT3.transform.position.x, vT3.transform.position.y + 20f);
                // Example: with 450 wood and 300 gold, buying T3 in the BLand block leaves 50 wood
                // and 50 gold and sets T3 to empty, so the next click on T3 opens the build box.
                QBoxBuyWood.GetComponent<Text>().text = "400";
                QBoxBuyGold.GetComponent<Text>().text = "250";
                QvT3GB.fillAmount = 0f;
                return;
            }
            if (nVar.T3 == "")
            {
                QBoxBuild.SetActive(true);
                QBoxBuild.transform.position = new Vector2(vT3.transform.position.x, vT3.transform.position.y + 20f);
                QvT3GB.fillAmount = 0f;
                return;
            }
            nVar.T3R = true;
            QvT3B.color = ChangeColorBar(nVar.T3);
            QvT3GB.fillAmount = 1f;
            nVar.Sound_UpSkill = 1;

        }
        else if (EventSystem.current.currentSelectedGameObject.name == "T4")
        {
            nVar.TS = EventSystem.current.currentSelectedGameObject.name;
            if (nVar.T4 == "L")
            {
                QBoxBuy.SetActive(true);
                QBoxBuy.transform.position = new Vector2(vT4.transform.position.x, vT4.transform.position.y + 20f);
                QBoxBuyWood.GetComponent<Text>().text = "800";
                QBoxBuyGold.GetComponent<Text>().text = "500";
                QvT4GB.fillAmount = 0f;
                return;
            }
            if (nVar.T4 == "")
            {
                QBoxBuild.SetActive(true);
                QBoxBuild.transform.position = new Vector2(vT4.transform.position.x, vT4.transform.position.y + 20f);
                QvT4GB.fillAmount = 0f;
                return;
            }
            nVar.T4R = true;
            QvT4B.color = ChangeColorBar(nVar.T4);
            QvT4GB.fillAmount = 1f;
            nVar.Sound_UpSkill = 1;

        }
        else if (EventSystem.current.currentSelectedGameObject.name == "T5")
        {
            nVar.TS = EventSystem.current.currentSelectedGameObject.name;
            if (nVar.T5 == "L")
            {
                QBoxBuy.SetActive(true);
                QBoxBuy.transform.position = new Vector2(vT5.transform.position.x, vT5.transform.position.y + 20f);
                QBoxBuyWood.GetComponent<Text>().text = "1200";
                QBoxBuyGold.GetComponent<Text>().text = "750";
                QvT5GB.fillAmount = 0f;
                return;
            }
            if (nVar.T5 == "")
            {
                QBoxBuild.SetActive(true);
                QBoxBuild.transform.position = new Vector2(vT5.transform.position.x, vT5.transform.position.y + 20f);
                QvT5GB.fillAmount = 0f;
                return;
            }
            nVar.T5R = true;
            QvT5B.color = ChangeColorBar(nVar.T5);
            QvT5GB.fillAmount = 1f;
            nVar.Sound_UpSkill = 1;

        }
        else if (EventSystem.current.currentSelectedGameObject.name == "T6")
        {
            nVar.TS = EventSystem.current.currentSelectedGameObject.name;
            if (nVar.T6 == "L")
            {
                QBoxBuy.SetActive(true);
                QBoxBuy.transform.position = new Vector2(vT6.transform.position.x, vT6.transform.position.y + 20f);
                QBoxBuyWood.GetComponent<Text>().text = "1600";
                QBoxBuyGold.GetComponent<Text>().text = "1000";
                QvT6GB.fillAmount = 0f;
                return;
            }
            if (nVar.T6 == "")
            {
                QBoxBuild.SetActive(true);
                QBoxBuild.transform.position = new Vector2(vT6.transform.position.x, vT6.transform.position.y + 20f);
                QvT6GB.fillAmount = 0f;
                return;
            }
            nVar.T6R = true;
            QvT6B.color = ChangeColorBar(nVar.T6);
            QvT6GB.fillAmount = 1f;
            nVar.Sound_UpSkill = 1;

        }
        else if (EventSystem.current.currentSelectedGameObject.name == "T7")
        {
            nVar.TS = EventSystem.current.currentSelectedGameObject.name;
            if (nVar.T7 == "L")
            {
                QBoxBuy.SetActive(true);
                QBoxBuy.transform.position = new Vector2(vT7.transform.position.x, vT7.transform.position.y + 20f);
                QBoxBuyWood.GetComponent<Text>().text = "2000";
                QBoxBuyGold.GetComponent<Text>().text = "1250";
                QvT7GB.fillAmount = 0f;
                return;
            }
            if (nVar.T7 == "")
            {
                QBoxBuild.SetActive(true);
                QBoxBuild.transform.position = new Vector2(vT7.transform.position.x, vT7.transform.position.y + 20f);
                QvT7GB.fillAmount = 0f;
                return;
            }
            nVar.T7R = true;
            QvT7B.color = ChangeColorBar(nVar.T7);
            QvT7GB.fillAmount = 1f;
            nVar.Sound_UpSkill = 1;

        }
        else if (EventSystem.current.currentSelectedGameObject.name == "T8")
        {
            nVar.TS = EventSystem.current.currentSelectedGameObject.name;
            if (nVar.T8 == "L")
            {
                QBoxBuy.SetActive(true);
                QBoxBuy.transform.position = new Vector2(vT8.transform.position.x, vT8.transform.position.y + 20f);
                QBoxBuyWood.GetComponent<Text>().text = "2400";
                QBoxBuyGold.GetComponent<Text>().text = "1500";
                QvT8GB.fillAmount = 0f;
                return;
            }
            if (nVar.T8 == "")
            {
                QBoxBuild.SetActive(true);
                QBoxBuild.transform.position = new Vector2(vT8.transform.position.x, vT8.transform.position.y + 20f);
                QvT8GB.fillAmount = 0f;
                return;
            }
            nVar.T8R = true;
            QvT8B.color = ChangeColorBar(nVar.T8);
            QvT8GB.fillAmount = 1f;
            nVar.Sound_UpSkill = 1;

        }
        // Any of the three close buttons hides all three boxes, not only its own. nVar.TS keeps
        // its value.
        if (EventSystem.current.currentSelectedGameObject.name == "XBuy" || EventSystem.current.currentSelectedGameObject.name == "XBuild" || EventSystem.current.currentSelectedGameObject.name == "XDemolish")
        {
            QBoxBuy.SetActive(false);
            QBoxBuild.SetActive(false);
            QBoxDemolish.SetActive(false);
        }
        // Confirms a purchase for the tile in nVar.TS. Each if/else-if pair handles one tile. With
        // enough of both resources it deducts them, clears the tile state to empty and closes the
        // box; otherwise it raises the cancel flag and leaves the box open. TS holds one name, so
        // only one pair acts.
        if (EventSystem.current.currentSelectedGameObject.name == "BLand")
        {
            // Both tests use >=, so exactly 100 wood and 100 gold is enough and leaves both at 0.
            // Since the amounts are checked before they are subtracted, this block cannot push
            // either counter below zero.
            if (nVar.TS == "T1" && nVar.Wood >= 100 && nVar.Gold >= 100)
            {
                nVar.Wood -= 100;
                nVar.Gold -= 100;
                // The state is set to empty rather than to a type code, so the tile still needs a
                // build step before it holds a building.
                nVar.T1 = "";
                nVar.Sound_Coin = 1;
                QBoxBuy.SetActive(false);
            }
            else if (nVar.TS == "T1")
            {
                // Reached when T1 is the selected tile but either resource is short. Nothing is
                // deducted, and the buy box stays open until a close button hides it.
                nVar.Sound_Cancel = 1;
            }
            if (nVar.TS == "T2" && nVar.Wood >= 150 && nVar.Gold >= 100)
            {
                nVar.Wood -= 150;
                nVar.Gold -= 100;
                nVar.T2 = "";
                nVar.Sound_Coin = 1;
                QBoxBuy.SetActive(false);
            }
            else if (nVar.TS == "T2")
            {
                nVar.Sound_Cancel = 1;
            }
            if (nVar.TS == "T3" && nVar.Wood >= 400 && nVar.Gold >= 250)
            {
                nVar.Wood -= 400;
                nVar.Gold -= 250;
                nVar.T3 = "";
                nVar.Sound_Coin = 1;
                QBoxBuy.SetActive(false);
            }
            else if (nVar.TS == "T3")
            {
                nVar.Sound_Cancel = 1;
            }
            if (nVar.TS == "T4" && nVar.Wood >= 800 && nVar.Gold >= 500)
            {
                nVar.Wood -= 800;
                nVar.Gold -= 500;
                nVar.T4 = "";
                nVar.Sound_Coin = 1;
                QBoxBuy.SetActive(false);
            }
            else if (nVar.TS == "T4")
            {
                nVar.Sound_Cancel = 1;
            }
            if (nVar.TS == "T5" && nVar.Wood >= 1200 && nVar.Gold >= 750)
            {
                nVar.Wood -= 1200;
                nVar.Gold -= 750;
                nVar.T5 = "";
                nVar.Sound_Coin = 1;
                QBoxBuy.SetActive(false);
            }
            else if (nVar.TS == "T5")
            {
                nVar.Sound_Cancel = 1;
            }
            if (nVar.TS == "T6" && nVar.Wood >= 1600 && nVar.Gold >= 1000)
            {
                nVar.Wood -= 1600;
                nVar.Gold -= 1000;
                nVar.T6 = "";
                nVar.Sound_Coin = 1;
                QBoxBuy.SetActive(false);
            }
            else if (nVar.TS == "T6")
            {
                nVar.Sound_Cancel = 1;
            }
            if (nVar.TS == "T7" && nVar.Wood >= 2000 && nVar.Gold >= 1250)
            {
                nVar.Wood -= 2000;
                nVar.Gold -= 1250;
                nVar.T7 = "";
                nVar.Sound_Coin = 1;
                QBoxBuy.SetActive(false);
            }
            else if (nVar.TS == "T7")
            {
                nVar.Sound_Cancel = 1;
            }
            // T8 is the most expensive tile, at 2400 wood and 1500 gold, the same figures the T8
            // tile branch displays.
            if (nVar.TS == "T8" && nVar.Wood >= 2400 && nVar.Gold >= 1500)
            {
                nVar.Wood -= 2400;
                nVar.Gold -= 1500;
                nVar.T8 = "";
                nVar.Sound_Coin = 1;
                QBoxBuy.SetActive(false);
            }
            else if (nVar.TS == "T8")
            {
                nVar.Sound_Cancel = 1;
            }
        }
        // The T1x–T8x buttons sit inside the tile objects and are switched on in the build block.
        // Clicking one selects its tile and opens the demolish box with the fixed price of 100
        // gold. TS is set from a literal here because the button's own name carries the x suffix.
        if (EventSystem.current.currentSelectedGameObject.name == "T1x")
        {
            nVar.TS = "T1";
            QBoxDemolish.SetActive(true);
            QBoxDemolish.transform.position = new Vector2(vT1.transform.position.x, vT1.transform.position.y + 20f);
            QBoxDemolishGold.GetComponent<Text>().text = "100";
        }
        else if (EventSystem.current.currentSelectedGameObject.name == "T2x")
        {
            nVar.TS = "T2";
            QBoxDemolish.SetActive(true);
            QBoxDemolish.transform.position = new Vector2(vT2.transform.position.x, vT2.transform.position.y + 20f);
            QBoxDemolishGold.GetComponent<Text>().text = "100";
        }
        else if (EventSystem.current.currentSelectedGameObject.name == "T3x")
        {
            nVar.TS = "T3";
            QBoxDemolish.SetActive(true);
            QBoxDemolish.transform.position = new Vector2(vT3.transform.position.x, vT3.transform.position.y + 20f);
            QBoxDemolishGold.GetComponent<Text>().text = "100";
        }
        else if (EventSystem.current.currentSelectedGameObject.name == "T4x")
        {
            nVar.TS = "T4";
            QBoxDemolish.SetActive(true);
            QBoxDemolish.transform.position = new Vector2(vT4.transform.position.x, vT4.transform.position.y + 20f);
            QBoxDemolishGold.GetComponent<Text>().text = "100";
        }
        else if (EventSystem.current.currentSelectedGameObject.name == "T5x")
        {
            nVar.TS = "T5";
            QBoxDemolish.SetActive(true);
            QBoxDemolish.transform.position = new Vector2(vT5.transform.position.x, vT5.transform.position.y + 20f);
            QBoxDemolishGold.GetComponent<Text>().text = "100";
        }
        else if (EventSystem.current.currentSelectedGameObject.name == "T6x")
        {
            nVar.TS = "T6";
            QBoxDemolish.SetActive(true);
            QBoxDemolish.transform.position = new Vector2(vT6.transform.position.x, vT6.transform.position.y + 20f);
            QBoxDemolishGold.GetComponent<Text>().text = "100";
        }
        else if (EventSystem.current.currentSelectedGameObject.name == "T7x")
        {
            nVar.TS = "T7";
            QBoxDemolish.SetActive(true);
            QBoxDemolish.transform.position = new Vector2(vT7.transform.position.x, vT7.transform.position.y + 20f);
            QBoxDemolishGold.GetComponent<Text>().text = "100";
        }
        else if (EventSystem.current.currentSelectedGameObject.name == "T8x")
        {
            nVar.TS = "T8";
            QBoxDemolish.SetActive(true);
            QBoxDemolish.transform.position = new Vector2(vT8.transform.position.x, vT8.transform.position.y + 20f);
            QBoxDemolishGold.GetComponent<Text>().text = "100";
        }
        // Confirms demolition of the tile in nVar.TS for 100 gold. It has the same
        // one-pair-per-tile structure as the BLand block, and a cancel flag when gold is below
        // 100.
        if (EventSystem.current.currentSelectedGameObject.name == "BDemolish")
        {
            if (nVar.TS == "T1" && nVar.Gold >= 100)
            {
                nVar.Gold -= 100;
                // The tile returns to empty, not to "L". After demolishing, the next tile click
                // goes straight to the build box without buying the tile again. T1R and T1_Bar are
                // reset so the values set for the old building do not carry over.
                nVar.T1 = "";
                nVar.T1R = false;
                nVar.T1_Bar = 0f;
                QBoxDemolish.SetActive(false);

                // Hides the demolish button, which the build block switches on again after the
                // next successful build.
                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T1").gameObject.transform.Find("T1x").gameObject.SetActive(false);

                // This is the same BGBar image already held in QvT1GB, found again by its path and
                // cleared.
                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT1").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>().fillAmount = 0f;
                // Demolishing plays the same Sound_Build source that building plays.
                Sound_Build.Play();
            }
            else if (nVar.TS == "T1")
            {
                nVar.Sound_Cancel = 1;
            }
            if (nVar.TS == "T2" && nVar.Gold >= 100)
            {
                nVar.Gold -= 100;
                nVar.T2 = "";
                nVar.T2R = false;
                nVar.T2_Bar = 0f;
                QBoxDemolish.SetActive(false);

                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T2").gameObject.transform.Find("T2x").gameObject.SetActive(false);

                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT2").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>().fillAmount = 0f;
                Sound_Build.Play();
            }
            else if (nVar.TS == "T2")
            {
                nVar.Sound_Cancel = 1;
            }
            if (nVar.TS == "T3" && nVar.Gold >= 100)
            {
                nVar.Gold -= 100;
                nVar.T3 = "";
                nVar.T3R = false;
                nVar.T3_Bar = 0f;
                QBoxDemolish.SetActive(false);

                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T3").gameObject.transform.Find("T3x").gameObject.SetActive(false);

                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT3").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>().fillAmount = 0f;
                Sound_Build.Play();
            }
            else if (nVar.TS == "T3")
            {
                nVar.Sound_Cancel = 1;
            }
            if (nVar.TS == "T4" && nVar.Gold >= 100)
            {
                nVar.Gold -= 100;
                nVar.T4 = "";
                nVar.T4R = false;
                nVar.T4_Bar = 0f;
                QBoxDemolish.SetActive(false);

                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T4").gameObject.transform.Find("T4x").gameObject.SetActive(false);

                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT4").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>().fillAmount = 0f;
                Sound_Build.Play();
            }
            else if (nVar.TS == "T4")
            {
                nVar.Sound_Cancel = 1;
            }
            if (nVar.TS == "T5" && nVar.Gold >= 100)
            {
                nVar.Gold -= 100;
                nVar.T5 = "";
                nVar.T5R = false;
                nVar.T5_Bar = 0f;
                QBoxDemolish.SetActive(false);

                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T5").gameObject.transform.Find("T5x").gameObject.SetActive(false);

                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT5").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>().fillAmount = 0f;
                Sound_Build.Play();
            }
            else if (nVar.TS == "T5")
            {
                nVar.Sound_Cancel = 1;
            }
            if (nVar.TS == "T6" && nVar.Gold >= 100)
            {
                nVar.Gold -= 100;
                nVar.T6 = "";
                nVar.T6R = false;
                nVar.T6_Bar = 0f;
                QBoxDemolish.SetActive(false);

                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T6").gameObject.transform.Find("T6x").gameObject.SetActive(false);

                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT6").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>().fillAmount = 0f;
                Sound_Build.Play();
            }
            else if (nVar.TS == "T6")
            {
                nVar.Sound_Cancel = 1;
            }
            if (nVar.TS == "T7" && nVar.Gold >= 100)
            {
                nVar.Gold -= 100;
                nVar.T7 = "";
                nVar.T7R = false;
                nVar.T7_Bar = 0f;
                QBoxDemolish.SetActive(false);

                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T7").gameObject.transform.Find("T7x").gameObject.SetActive(false);

                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT7").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>().fillAmount = 0f;
                Sound_Build.Play();
            }
            else if (nVar.TS == "T7")
            {
                nVar.Sound_Cancel = 1;
            }
            if (nVar.TS == "T8" && nVar.Gold >= 100)
            {
                nVar.Gold -= 100;
                nVar.T8 = "";
                nVar.T8R = false;
                nVar.T8_Bar = 0f;
                QBoxDemolish.SetActive(false);

                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T8").gameObject.transform.Find("T8x").gameObject.SetActive(false);

                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT8").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>().fillAmount = 0f;
                Sound_Build.Play();
            }
            else if (nVar.TS == "T8")
            {
                nVar.Sound_Cancel = 1;
            }
        }
        // Build confirmation. The button name selects a type code, which is stored in the BType
        // field. ChangeColorBar later maps that code to a bar colour when the tile is clicked.
        if (EventSystem.current.currentSelectedGameObject.name == "BForest" || EventSystem.current.currentSelectedGameObject.name == "BFarm" || EventSystem.current.currentSelectedGameObject.name == "BOre" || EventSystem.current.currentSelectedGameObject.name == "BMarket")
        {
            if (EventSystem.current.currentSelectedGameObject.name == "BForest")
            {
                BType = "S";
            }
            else if (EventSystem.current.currentSelectedGameObject.name == "BFarm")
            {
                BType = "F";
            }
            else if (EventSystem.current.currentSelectedGameObject.name == "BOre")
            {
                BType = "M";
            }
            else if (EventSystem.current.currentSelectedGameObject.name == "BMarket")
            {
                BType = "C";
            }
            // Every building costs 25 wood and 25 gold, whatever its type or tile. If either
            // counter is below 25, nothing in this block changes and the build box stays open.
            if (nVar.Wood >= 25 && nVar.Gold >= 25)
            {
                nVar.Wood -= 25;
                nVar.Gold -= 25;
                // The chosen type becomes the state of the tile named in nVar.TS. Its background
                // bar is filled, T1C is set to 20, and the tile's demolish button is switched on.
                // Example: clicking BFarm with T4 selected stores F in T4 and sets T4C to 20.
                if (nVar.TS == "T1")
                {
                    nVar.T1 = BType;
                    QvT1GB.fillAmount = 1f;
                    nVar.T1C = 20;
                    BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T1").gameObject.transform.Find("T1x").gameObject.SetActive(true);
                }
                else if (nVar.TS == "T2")
                {
                    nVar.T2 = BType;
                    QvT2GB.fillAmount = 1f;
                    nVar.T2C = 20;
                    BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T2").gameObject.transform.Find("T2x").gameObject.SetActive(true);
                }
                else if (nVar.TS == "T3")
                {
                    nVar.T3 = BType;
                    QvT3GB.fillAmount = 1f;
                    nVar.T3C = 20;
                    BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T3").gameObject.transform.Find("T3x").gameObject.SetActive(true);
                }
                else if (nVar.TS == "T4")
                {
                    nVar.T4 = BType;
                    QvT4GB.fillAmount = 1f;
                    nVar.T4C = 20;
                    BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T4").gameObject.transform.Find("T4x").gameObject.SetActive(true);
                }
                else if (nVar.TS == "T5")
                {
                    nVar.T5 = BType;
                    QvT5GB.fillAmount = 1f;
                    nVar.T5C = 20;
                    BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T5").gameObject.transform.Find("T5x").gameObject.SetActive(true);
                }
                else if (nVar.TS == "T6")
                {
                    nVar.T6 = BType;
                    QvT6GB.fillAmount = 1f;
                    nVar.T6C = 20;
                    BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T6").gameObject.transform.Find("T6x").gameObject.SetActive(true);
                }
                else if (nVar.TS == "T7")
                {
                    nVar.T7 = BType;
                    QvT7GB.fillAmount = 1f;
                    nVar.T7C = 20;
                    BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T7").gameObject.transform.Find("T7x").gameObject.SetActive(true);
                }
                else if (nVar.TS == "T8")
                {
                    nVar.T8 = BType;
                    QvT8GB.fillAmount = 1f;
                    nVar.T8C = 20;
                    BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T8").gameObject.transform.Find("T8x").gameObject.SetActive(true);
                }
                // The sound and the closing of the box happen once, after the chain, for whichever
                // tile was built.
                Sound_Build.Play();
                QBoxBuild.SetActive(false);
            }
        }
        // Buys 100 ArrowA for 100 wood. With less than 100 wood, only the cancel flag is raised.
        if (EventSystem.current.currentSelectedGameObject.name == "BuyAA")
        {
            if (nVar.Wood >= 100)
            {
                nVar.Wood -= 100;
                nVar.ArrowA += 100;
                // Popup feedback: a copy of Text_Resource is created at the origin and then
                // reparented and repositioned below.
                GameObject arrowPopup = Instantiate(Text_Resource, default(Vector3), transform.rotation);
                // With worldPositionStays set to false, the copy keeps its local layout under
                // BoxC/BG instead of its world transform; the next line then places it.
                arrowPopup.transform.SetParent(BoxC.transform.Find("BG").transform, false);
                // nVar.MP is read as the anchor for the popup and moved 20 units up; it is not
                // changed here.
                arrowPopup.transform.position = new Vector2(nVar.MP.x, nVar.MP.y + 20f);
                GameObject arrowPopupText = arrowPopup.transform.Find("Text").gameObject;
                // String concatenation produces the text "+ 100", matching the amount added to
                // ArrowA.
                arrowPopupText.GetComponent<Text>().text = "+ " + 100;
                arrowPopupText.GetComponent<Text>().color = new Color(1f, 1f, 1f, 1f);
                // Each popup is destroyed 0.7 seconds after it is created, so it removes itself
                // without further calls.
                Destroy(arrowPopup, 0.7f);
                Sound_Coin.Play();
            }
            else
            {
                nVar.Sound_Cancel = 1;
            }
        }
        // Buys one BottleG for 100 food and 75 gold, with the same popup and sound as the arrow
        // purchase. Example: 120 food and 80 gold become 20 food and 5 gold, and BottleG rises by
        // 1.
        if (EventSystem.current.currentSelectedGameObject.name == "BuyBG")
        {
            if (nVar.Food >= 100 && nVar.Gold >= 75)
            {
                nVar.Food -= 100;
                nVar.Gold -= 75;
                nVar.BottleG++;
                GameObject bottleGPopup = Instantiate(Text_Resource, default(Vector3), transform.rotation);
                bottleGPopup.transform.SetParent(BoxC.transform.Find("BG").transform, false);
                bottleGPopup.transform.position = new Vector2(nVar.MP.x, nVar.MP.y + 20f);
                GameObject bottleGPopupText = bottleGPopup.transform.Find("Text").gameObject;
                bottleGPopupText.GetComponent<Text>().text = "+ " + 1;
                bottleGPopupText.GetComponent<Text>().color = new Color(1f, 1f, 1f, 1f);
                Destroy(bottleGPopup, 0.7f);
                Sound_Coin.Play();
            }
            else
            {
                nVar.Sound_Cancel = 1;
            }
        }
        // Buys one BottleB for 75 food and 75 ore. This is the only button here that spends ore,
        // and it needs both amounts or only the cancel flag is set.
        if (EventSystem.current.currentSelectedGameObject.name == "BuyBB")
        {
            if (nVar.Food >= 75 && nVar.Ore >= 75)
            {
                nVar.Food -= 75;
                nVar.Ore -= 75;
                nVar.BottleB++;
                GameObject bottleBPopup = Instantiate(Text_Resource, default(Vector3), transform.rotation);
                bottleBPopup.transform.SetParent(BoxC.transform.Find("BG").transform, false);
                bottleBPopup.transform.position = new Vector2(nVar.MP.x, nVar.MP.y + 20f);
                GameObject bottleBPopupText = bottleBPopup.transform.Find("Text").gameObject;
                bottleBPopupText.GetComponent<Text>().text = "+ " + 1;
                bottleBPopupText.GetComponent<Text>().color = new Color(1f, 1f, 1f, 1f);
                Destroy(bottleBPopup, 0.7f);
                Sound_Coin.Play();
            }
            else
            {
                nVar.Sound_Cancel = 1;
            }
        }
    }
}
