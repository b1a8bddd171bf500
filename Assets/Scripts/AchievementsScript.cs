/*
 * Builds the achievements screen once, when the scene starts. It finds fifteen achievement tiles
 * by name. It can then rewrite their title and description texts for the stored language. Last, it
 * marks each unlocked achievement by spawning a copy of the unlockedAch prefab on its tile. All
 * input comes from PlayerPrefs: the "Language" string picks the wording, and one string key per
 * achievement, which this class never writes, decides whether a badge appears. The tile lookups
 * must run before the badge section, because every badge is placed and parented using its tile's
 * transform, and nothing is refreshed later.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity calls Start once, before the first frame, and Update every frame; Update does no work
/// here, so the whole screen is settled inside Start.
/// </summary>
public class AchievementsScript : MonoBehaviour {
	/// <summary>
	/// Achievement tiles, filled in Start by GameObject.Find on exact object names; each one is the
	/// anchor and parent for its unlocked badge. GameObject.Find only returns active objects, so
	/// every tile must be active in the scene when Start runs.
	/// </summary>
	GameObject tenGamesAch, stopperAch, stoneAch, twentyGamesAch, graberAch, klettererAch, fiftyGamesAch;
	GameObject explosionAch, vgraberAch, hackerAch, firstDeathAch, fallschirmAch, mullAch, builderAch, fuenfzigDeathAch;
	/// <summary>
	/// Title and description Text pairs, one pair per tile. They are looked up only when the stored
	/// language is something other than "englisch"; otherwise they stay unassigned and the scene
	/// keeps its authored text.
	/// </summary>
	Text tenGamesAchTitle, tenGamesAchDesc, stopperAchTitle, stopperAchDesc, stoneAchTitle, stoneAchDesc, twentyGamesAchTitle, twentyGamesAchDesc;
	Text graberAchTitle, graberAchDesc, klettererAchTitle, klettererAchDesc, fiftyGamesAchTitle, fiftyGamesAchDesc,explosionAchTitle, explosionAchDesc, vgraberAchTitle, vgraberAchDesc;
	Text hackerAchTitle, hackerAchDesc, firstDeathAchTitle, firstDeathAchDesc, fallschirmAchTitle, fallschirmAchDesc, mullAchTitle, mullAchDesc, builderAchTitle, builderAchDesc, fuenfzigDeathAchTitle, fuenfzigDeathAchDesc;
	/// <summary>
	/// Prefab for the unlocked marker, assigned in the Inspector; Start clones it once for each
	/// achievement whose key reads "unlocked".
	/// </summary>
	public GameObject unlockedAch;
	
	// Use this for initialization
	void Start () {
		// Tile names do not always follow the field names, for example stoneAch is "StoneGolemAch"
		// and explosionAch is "ExpAch". Renaming an object in the scene means changing the string
		// here as well.
		tenGamesAch = GameObject.Find("TenGamesAch");
		stopperAch = GameObject.Find("StopperAch");
		stoneAch = GameObject.Find("StoneGolemAch");
		twentyGamesAch = GameObject.Find("TwentyGamesAch");
		graberAch = GameObject.Find("GraberAch");
		klettererAch = GameObject.Find("KlettererAch");
		fiftyGamesAch = GameObject.Find("FiftyGamesAch");
		explosionAch = GameObject.Find("ExpAch");
		vgraberAch = GameObject.Find("VGraberAch");
		hackerAch = GameObject.Find("HackerAch");
		firstDeathAch = GameObject.Find("FirstDeathAch");
		fallschirmAch = GameObject.Find("FallschirmAch");
		mullAch = GameObject.Find("MullAch");
		builderAch = GameObject.Find("BuilderAch");
		fuenfzigDeathAch = GameObject.Find("FuenfzigDeathAch");
		
		// When there is no "Language" key this whole block is skipped, and the same happens for
		// the value "englisch". In both cases the text shown is whatever the scene was authored
		// with.
		if (PlayerPrefs.HasKey("Language")){
			// Every comparison is an exact, case-sensitive string match. A stored "Deutsch"
			// therefore counts as not "englisch" and runs the lookups below, but it matches no
			// branch, so no text changes.
			if (PlayerPrefs.GetString("Language") != "englisch") {
				// The Text objects have names of their own: graber's pair is
				// "diggerTitleTxt"/"diggerDescTxt", vgraber's is "vdigTitleTxt"/"vdigDescTxt" and
				// fuenfzigDeath's is "deathFiftyTitleTxt"/"deathFiftyDescTxt". GetComponent is
				// called straight on each Find result, so all thirty objects must exist and be
				// active here.
				tenGamesAchTitle = GameObject.Find("tenTitleTxt").GetComponent<Text>();
				tenGamesAchDesc = GameObject.Find("tenDescTxt").GetComponent<Text>();
				stopperAchTitle = GameObject.Find("stopperTitleTxt").GetComponent<Text>();
				stopperAchDesc = GameObject.Find("stopperDescTxt").GetComponent<Text>();
				stoneAchTitle = GameObject.Find("stoneTitleTxt").GetComponent<Text>();
				stoneAchDesc = GameObject.Find("stoneDescTxt").GetComponent<Text>();
				twentyGamesAchTitle = GameObject.Find("twentyTitleTxt").GetComponent<Text>();
				twentyGamesAchDesc = GameObject.Find("twentyDescTxt").GetComponent<Text>();
				graberAchTitle = GameObject.Find("diggerTitleTxt").GetComponent<Text>();
				graberAchDesc = GameObject.Find("diggerDescTxt").GetComponent<Text>();
				klettererAchTitle = GameObject.Find("climberTitleTxt").GetComponent<Text>();
				klettererAchDesc = GameObject.Find("climberDescTxt").GetComponent<Text>();
				fiftyGamesAchTitle = GameObject.Find("fiftyTitleTxt").GetComponent<Text>();
				fiftyGamesAchDesc = GameObject.Find("fiftyDescTxt").GetComponent<Text>();
				explosionAchTitle = GameObject.Find("exploderTitleTxt").GetComponent<Text>();
				explosionAchDesc = GameObject.Find("exploderDescTxt").GetComponent<Text>();
				vgraberAchTitle = GameObject.Find("vdigTitleTxt").GetComponent<Text>();
				vgraberAchDesc = GameObject.Find("vdigDescTxt").GetComponent<Text>();
				hackerAchTitle = GameObject.Find("hackerTitleTxt").GetComponent<Text>();
				hackerAchDesc = GameObject.Find("hackerDescTxt").GetComponent<Text>();
				firstDeathAchTitle = GameObject.Find("deadTitleTxt").GetComponent<Text>();
				firstDeathAchDesc = GameObject.Find("deadDescTxt").GetComponent<Text>();
				fallschirmAchTitle = GameObject.Find("floaterTitleTxt").GetComponent<Text>();
				fallschirmAchDesc = GameObject.Find("floaterDescTxt").GetComponent<Text>();
				mullAchTitle = GameObject.Find("moleTitleTxt").GetComponent<Text>();
				mullAchDesc = GameObject.Find("moleDescTxt").GetComponent<Text>();
				builderAchTitle = GameObject.Find("builderTitleTxt").GetComponent<Text>();
				builderAchDesc = GameObject.Find("builderDescTxt").GetComponent<Text>();
				fuenfzigDeathAchTitle = GameObject.Find("deathFiftyTitleTxt").GetComponent<Text>();
				fuenfzigDeathAchDesc = GameObject.Find("deathFiftyDescTxt").GetComponent<Text>();
				
				// The five branches exclude each other, and each one sets all thirty texts. Adding
				// an achievement therefore needs a line in every branch. A language value not
				// listed here still runs the lookups above but leaves the wording as authored.
				if (PlayerPrefs.GetString("Language") == "deutsch"){
					tenGamesAchTitle.text = "Gamer I";
					tenGamesAchDesc.text = "Besuche die Zombies 10 Mal";
					stopperAchTitle.text = "Stopper";
					stopperAchDesc.text = "Benutze den Stopper-Zombie";
					stoneAchTitle.text = "Stein-Golem";
					stoneAchDesc.text = "Entdecke den Stein-Golem";
					twentyGamesAchTitle.text = "Gamer II";
					twentyGamesAchDesc.text = "Besuche die Zombies 20 Mal";
					graberAchTitle.text = "Graber";
					graberAchDesc.text = "Grabe mit Zombie geradeaus";
					klettererAchTitle.text = "Kletterer";
					klettererAchDesc.text = "Klettere über ein Hindernis";
					fiftyGamesAchTitle.text = "Gamer III";
					fiftyGamesAchDesc.text = "Besuche die Zombies 50 Mal";
					explosionAchTitle.text = "Bomber";
					explosionAchDesc.text = "Jage 1 Zombie in die Luft";
					vgraberAchTitle.text = "Graber II";
					vgraberAchDesc.text = "Mit Zombie nach unten graben";
					hackerAchTitle.text = "Hacker";
					hackerAchDesc.text = "Nutze die Spitzhacke";
					firstDeathAchTitle.text = "Tod I";
					firstDeathAchDesc.text = "Mehr als 20 Zombies sind Tod";
					fallschirmAchTitle.text = "Fallschirm";
					fallschirmAchDesc.text = "Nutze den Fallschirm";
					mullAchTitle.text = "Maulwurf";
					mullAchDesc.text = "Entdecke den bösen Maulwurf";
					builderAchTitle.text = "Baumeister";
					builderAchDesc.text = "Baue eine Treppe";
					fuenfzigDeathAchTitle.text = "Tod II";
					fuenfzigDeathAchDesc.text = "Mehr als 50 Zombies sind Tod";
				} else if (PlayerPrefs.GetString("Language") == "franzoesisch"){
					tenGamesAchTitle.text = "Gamer I";
					tenGamesAchDesc.text = "Visite les zombies 10 fois";
					stopperAchTitle.text = "Gelant";
					stopperAchDesc.text = "Utilise le zombie-gelant";
					stoneAchTitle.text = "Pierre-golem";
					stoneAchDesc.text = "Decouvre la pierra-golem";
					twentyGamesAchTitle.text = "Gamer II";
					twentyGamesAchDesc.text = "Visite les zombies 20 fois";
					graberAchTitle.text = "Excavateur";
					graberAchDesc.text = "Creuse un tunnel directe avec l'un des zombies";
					klettererAchTitle.text = "Grimpeur";
					klettererAchDesc.text = "Echelle sur un obstacle";
					fiftyGamesAchTitle.text = "Gamer III";
					fiftyGamesAchDesc.text = "Visite les zombies 50 fois";
					explosionAchTitle.text = "Bombe";
					explosionAchDesc.text = "Fais exploser un zombie";
					vgraberAchTitle.text = "Excavateur II";
					vgraberAchDesc.text = "Cava avec un zombie vers le bas";
					hackerAchTitle.text = "Binette";
					hackerAchDesc.text = "Utilise la binette";
					firstDeathAchTitle.text = "Mort I";
					firstDeathAchDesc.text = "Plus de 20 zombies sont morts";
					fallschirmAchTitle.text = "Parachute";
					fallschirmAchDesc.text = "Utilise le parachute";
					mullAchTitle.text = "Taupe";
					mullAchDesc.text = "Decouvre la taupe mechant";
					builderAchTitle.text = "Constructeur";
					builderAchDesc.text = "Fabrique un escalier";
					fuenfzigDeathAchTitle.text = "Mort II";
					fuenfzigDeathAchDesc.text = "Plus de 50 zombies sont morts";
				} else if (PlayerPrefs.GetString("Language") == "italienisch"){
					tenGamesAchTitle.text = "Gamer I";
					tenGamesAchDesc.text = "Visita gli zombie 10 volte";
					stopperAchTitle.text = "Stopper";
					stopperAchDesc.text = "Utilizza il zombie-Stopper";
					stoneAchTitle.text = "Pietra-golem";
					stoneAchDesc.text = "Scopre la pietra-golem";
					twentyGamesAchTitle.text = "Gamer II";
					twentyGamesAchDesc.text = "Visita gli zombie 20 volte";
					graberAchTitle.text = "Scavatore";
					graberAchDesc.text = "Scava un tunnel rettilineo con uno degli zombie";
					klettererAchTitle.text = "Scalatore";
					klettererAchDesc.text = "Scala sopra un ostacolo";
					fiftyGamesAchTitle.text = "Gamer III";
					fiftyGamesAchDesc.text = "Visita gli zombie 50 volte";
					explosionAchTitle.text = "Bomba";
					explosionAchDesc.text = "Fa saltare in aria uno zombie";
					vgraberAchTitle.text = "Scavatore II";
					vgraberAchDesc.text = "Cava con uno zombie verso il basso";
					hackerAchTitle.text = "Zappa";
					hackerAchDesc.text = "Utilizza la zappa";
					firstDeathAchTitle.text = "Morte I";
					firstDeathAchDesc.text = "Piu di 20 zombie sono morti";
					fallschirmAchTitle.text = "Paracadute";
					fallschirmAchDesc.text = "Utilizza il paracadute";
					mullAchTitle.text = "Talpa";
					mullAchDesc.text = "Scopre la talpa cattiva";
					builderAchTitle.text = "Costruttore";
					builderAchDesc.text = "Costruisci una scala";
					fuenfzigDeathAchTitle.text = "Morte II";
					fuenfzigDeathAchDesc.text = "Piu di 50 zombie sono morti";
				} else if (PlayerPrefs.GetString("Language") == "portugiesisch"){
					tenGamesAchTitle.text = "Gamer I";
					tenGamesAchDesc.text = "Visite os zumbis 10 vezes";
					stopperAchTitle.text = "Bloqueo";
					stopperAchDesc.text = "Usa o zumbi-bloqueo";
					stoneAchTitle.text = "Pedra-golem";
					stoneAchDesc.text = "Descobre a pedra-golem";
					twentyGamesAchTitle.text = "Gamer II";
					twentyGamesAchDesc.text = "Visite os zumbis 20 vezes";
					graberAchTitle.text = "Escavadeiro";
					graberAchDesc.text = "Cava um tunel direto com um dos zumbis";
					klettererAchTitle.text = "Alpinista";
					klettererAchDesc.text = "Escala sobre um obstaculo";
					fiftyGamesAchTitle.text = "Gamer III";
					fiftyGamesAchDesc.text = "Visite os zumbis 50 vezes";
					explosionAchTitle.text = "Bomba";
					explosionAchDesc.text = "Faz explodir um dos zumbis";
					vgraberAchTitle.text = "Escavadeiro II";
					vgraberAchDesc.text = "Cava com um zumbi para baixo";
					hackerAchTitle.text = "Enxada";
					hackerAchDesc.text = "Usa a enxada";
					firstDeathAchTitle.text = "Morte I";
					firstDeathAchDesc.text = "Mais de 20 zumbis estao mortos";
					fallschirmAchTitle.text = "Paraquedas";
					fallschirmAchDesc.text = "Utiliza o paraquedas";
					mullAchTitle.text = "Toupeira";
					mullAchDesc.text = "Descobre a malvada toupeira";
					builderAchTitle.text = "Construtor";
					builderAchDesc.text = "Constroi uma escada";
					fuenfzigDeathAchTitle.text = "Morte II";
					fuenfzigDeathAchDesc.text = "Mais de 50 zumbis estao mortos";
				} else if (PlayerPrefs.GetString("Language") == "spanisch"){
					tenGamesAchTitle.text = "Gamer I";
					tenGamesAchDesc.text = "Visita a los zombis 10 veces";
					stopperAchTitle.text = "Paron";
					stopperAchDesc.text = "Usa al zombi-paron";
					stoneAchTitle.text = "Piedra-golem";
					stoneAchDesc.text = "Descubre la piedra-golem";
					twentyGamesAchTitle.text = "Gamer II";
					twentyGamesAchDesc.text = "Visita a los zombis 20 veces";
					graberAchTitle.text = "Cavador";
					graberAchDesc.text = "Cava un tunel recto con uno de los zombis";
					klettererAchTitle.text = "Escalador";
					klettererAchDesc.text = "Escala por encima de un obstaculo";
					fiftyGamesAchTitle.text = "Gamer III";
					fiftyGamesAchDesc.text = "Visita a los zombis 50 veces";
					explosionAchTitle.text = "Bomba";
					explosionAchDesc.text = "Vuela a un zombi por los aire";
					vgraberAchTitle.text = "Cavador II";
					vgraberAchDesc.text = "Cava con un zombi hacia abajo";
					hackerAchTitle.text = "Piqueta";
					hackerAchDesc.text = "Usa la piqueta";
					firstDeathAchTitle.text = "Muerte I";
					firstDeathAchDesc.text = "Mas de 20 zombis estan muertos";
					fallschirmAchTitle.text = "Paracaidas";
					fallschirmAchDesc.text = "Usa el paracaidas";
					mullAchTitle.text = "Topo";
					mullAchDesc.text = "Descubre el topo malvado";
					builderAchTitle.text = "Constructor";
					builderAchDesc.text = "Construye unas escaleras";
					fuenfzigDeathAchTitle.text = "Muerte II";
					fuenfzigDeathAchDesc.text = "Mas de 50 zombis estan muertos";
				}
			}
		}	
		
		// Every achievement gets the same two-step check: its key must exist and must hold exactly
		// "unlocked", or the tile gets no badge. Each key is the tile's object name with the
		// trailing "Ach" replaced by "A", for example "ExpAch" becomes "ExpA" and "StoneGolemAch"
		// becomes "StoneGolemA". The fifteen blocks are independent, so any mix of unlocked
		// achievements shows correctly.
		if (PlayerPrefs.HasKey("TenGamesA")){
    		// The badge goes at the tile's world position shifted by 0.45 on x and 0.85 on y,
    		// keeping the tile's z and rotation. A tile at (2, -1, 0) puts its badge at (2.45,
    		// -0.15, 0).
    		if (PlayerPrefs.GetString("TenGamesA") == "unlocked"){
				//spawn Achievement Unlocked Imagen
				GameObject achIma = GameObject.Instantiate(unlockedAch, new Vector3(tenGamesAch.transform.position.x + 0.45f,
				tenGamesAch.transform.position.y + 0.85f,
				tenGamesAch.transform.position.z),
				tenGamesAch.transform.rotation) as GameObject;
				// Setting transform.parent keeps the badge's world position, so the offset chosen
				// above holds. From then on the badge moves, scales and is destroyed together with
				// its tile. tenGamesAch.gameObject.transform is the same Transform as
				// tenGamesAch.transform.
				achIma.transform.parent = tenGamesAch.gameObject.transform;
			}
   		}
		
		// The remaining blocks repeat the pattern above unchanged. Only the key string and the
		// tile field differ, and both must be edited together whenever one block is changed.
		if (PlayerPrefs.HasKey("StopperA")){
    		if (PlayerPrefs.GetString("StopperA") == "unlocked"){
				//spawn Achievement Unlocked Imagen
				GameObject achIma = GameObject.Instantiate(unlockedAch, new Vector3(stopperAch.transform.position.x + 0.45f,
				stopperAch.transform.position.y + 0.85f,
				stopperAch.transform.position.z),
				stopperAch.transform.rotation) as GameObject;
				achIma.transform.parent = stopperAch.gameObject.transform;
			}
   		}
		if (PlayerPrefs.HasKey("StoneGolemA")){
    		if (PlayerPrefs.GetString("StoneGolemA") == "unlocked"){
				//spawn Achievement Unlocked Imagen
				GameObject achIma = GameObject.Instantiate(unlockedAch, new Vector3(stoneAch.transform.position.x + 0.45f,
				stoneAch.transform.position.y + 0.85f,
				stoneAch.transform.position.z),
				stoneAch.transform.rotation) as GameObject;
				achIma.transform.parent = stoneAch.gameObject.transform;
			}
   		}
		if (PlayerPrefs.HasKey("TwentyGamesA")){
    		if (PlayerPrefs.GetString("TwentyGamesA") == "unlocked"){
				//spawn Achievement Unlocked Imagen
				GameObject achIma = GameObject.Instantiate(unlockedAch, new Vector3(twentyGamesAch.transform.position.x + 0.45f,
				twentyGamesAch.transform.position.y + 0.85f,
				twentyGamesAch.transform.position.z),
				twentyGamesAch.transform.rotation) as GameObject;
				achIma.transform.parent = twentyGamesAch.gameObject.transform;
			}
   		}
		if (PlayerPrefs.HasKey("GraberA")){
    		if (PlayerPrefs.GetString("GraberA") == "unlocked"){
				//spawn Achievement Unlocked Imagen
				GameObject achIma = GameObject.Instantiate(unlockedAch, new Vector3(graberAch.transform.position.x + 0.45f,
				graberAch.transform.position.y + 0.85f,
				graberAch.transform.position.z),
				graberAch.transform.rotation) as GameObject;
				achIma.transform.parent = graberAch.gameObject.transform;
			}
   		}
		if (PlayerPrefs.HasKey("KlettererA")){
    		if (PlayerPrefs.GetString("KlettererA") == "unlocked"){
				//spawn Achievement Unlocked Imagen
				GameObject achIma = GameObject.Instantiate(unlockedAch, new Vector3(klettererAch.transform.position.x + 0.45f,
				klettererAch.transform.position.y + 0.85f,
				klettererAch.transform.position.z),
				klettererAch.transform.rotation) as GameObject;
				achIma.transform.parent = klettererAch.gameObject.transform;
			}
   		}
		if (PlayerPrefs.HasKey("FiftyGamesA")){
    		if (PlayerPrefs.GetString("FiftyGamesA") == "unlocked"){
				//spawn Achievement Unlocked Imagen
				GameObject achIma = GameObject.Instantiate(unlockedAch, new Vector3(fiftyGamesAch.transform.position.x + 0.45f,
				fiftyGamesAch.transform.position.y + 0.85f,
				fiftyGamesAch.transform.position.z),
				fiftyGamesAch.transform.rotation) as GameObject;
				achIma.transform.parent = fiftyGamesAch.gameObject.transform;
			}
   		}
		if (PlayerPrefs.HasKey("ExpA")){
    		if (PlayerPrefs.GetString("ExpA") == "unlocked"){
				//spawn Achievement Unlocked Imagen
				GameObject achIma = GameObject.Instantiate(unlockedAch, new Vector3(explosionAch.transform.position.x + 0.45f,
				explosionAch.transform.position.y + 0.85f,
				explosionAch.transform.position.z),
				explosionAch.transform.rotation) as GameObject;
				achIma.transform.parent = explosionAch.gameObject.transform;
			}
   		}
		if (PlayerPrefs.HasKey("VGraberA")){
    		if (PlayerPrefs.GetString("VGraberA") == "unlocked"){
				//spawn Achievement Unlocked Imagen
				GameObject achIma = GameObject.Instantiate(unlockedAch, new Vector3(vgraberAch.transform.position.x + 0.45f,
				vgraberAch.transform.position.y + 0.85f,
				vgraberAch.transform.position.z),
				vgraberAch.transform.rotation) as GameObject;
				achIma.transform.parent = vgraberAch.gameObject.transform;
			}
   		}
		if (PlayerPrefs.HasKey("HackerA")){
    		if (PlayerPrefs.GetString("HackerA") == "unlocked"){
				//spawn Achievement Unlocked Imagen
				GameObject achIma = GameObject.Instantiate(unlockedAch, new Vector3(hackerAch.transform.position.x + 0.45f,
				hackerAch.transform.position.y + 0.85f,
				hackerAch.transform.position.z),
				hackerAch.transform.rotation) as GameObject;
				achIma.transform.parent = hackerAch.gameObject.transform;
			}
   		}
		if (PlayerPrefs.HasKey("FirstDeathA")){
    		if (PlayerPrefs.GetString("FirstDeathA") == "unlocked"){
				//spawn Achievement Unlocked Imagen
				GameObject achIma = GameObject.Instantiate(unlockedAch, new Vector3(firstDeathAch.transform.position.x + 0.45f,
				firstDeathAch.transform.position.y + 0.85f,
				firstDeathAch.transform.position.z),
				firstDeathAch.transform.rotation) as GameObject;
				achIma.transform.parent = firstDeathAch.gameObject.transform;
			}
   		}
		if (PlayerPrefs.HasKey("FallschirmA")){
    		if (PlayerPrefs.GetString("FallschirmA") == "unlocked"){
				//spawn Achievement Unlocked Imagen
				GameObject achIma = GameObject.Instantiate(unlockedAch, new Vector3(fallschirmAch.transform.position.x + 0.45f,
				fallschirmAch.transform.position.y + 0.85f,
				fallschirmAch.transform.position.z),
				fallschirmAch.transform.rotation) as GameObject;
				achIma.transform.parent = fallschirmAch.gameObject.transform;
			}
   		}
		if (PlayerPrefs.HasKey("MullA")){
    		if (PlayerPrefs.GetString("MullA") == "unlocked"){
				//spawn Achievement Unlocked Imagen
				GameObject achIma = GameObject.Instantiate(unlockedAch, new Vector3(mullAch.transform.position.x + 0.45f,
				mullAch.transform.position.y + 0.85f,
				mullAch.transform.position.z),
				mullAch.transform.rotation) as GameObject;
				achIma.transform.parent = mullAch.gameObject.transform;
			}
   		}
		if (PlayerPrefs.HasKey("BuilderA")){
    		if (PlayerPrefs.GetString("BuilderA") == "unlocked"){
				//spawn Achievement Unlocked Imagen
				GameObject achIma = GameObject.Instantiate(unlockedAch, new Vector3(builderAch.transform.position.x + 0.45f,
				builderAch.transform.position.y + 0.85f,
				builderAch.transform.position.z),
				builderAch.transform.rotation) as GameObject;
				achIma.transform.parent = builderAch.gameObject.transform;
			}
   		}
		// This is the last of the fifteen checks and the end of Start. An achievement unlocked
		// while this scene stays open gets no badge until the scene is loaded again.
		if (PlayerPrefs.HasKey("FuenfzigDeathA")){
    		if (PlayerPrefs.GetString("FuenfzigDeathA") == "unlocked"){
				//spawn Achievement Unlocked Imagen
				GameObject achIma = GameObject.Instantiate(unlockedAch, new Vector3(fuenfzigDeathAch.transform.position.x + 0.45f,
				fuenfzigDeathAch.transform.position.y + 0.85f,
				fuenfzigDeathAch.transform.position.z),
				fuenfzigDeathAch.transform.rotation) as GameObject;
				achIma.transform.parent = fuenfzigDeathAch.gameObject.transform;
			}
   		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
