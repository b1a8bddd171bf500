/*
 * Replaces a level's opening text with a translated explanation of the zombie skill or rule that
 * the level introduces. Start checks for a saved language other than English, fetches the
 * AnfangText label, and compares the loaded scene name against each listed level in turn. Each
 * level test is a separate if, but scene names are distinct, so at most one block writes. Levels
 * without a block and unrecognized language codes leave the label's scene text untouched.
 */
using UnityEngine;
using UnityEngine.UI;


public class ZombieErklaerung : MonoBehaviour 
{
	private Text erklTxt;
	
	void Start () 
	{
		// The label is looked up only for non-English players. In English games, this script
		// touches nothing in the scene.
		if(PlayerPrefs.HasKey("Language") && PlayerPrefs.GetString("Language")!="englisch") {
		// If no object named AnfangText exists, Find returns null and GetComponent throws, so
		// Start ends before any text is written.
		erklTxt = GameObject.Find("AnfangText").GetComponent<Text>();
			// Level1 explains the digger, which tunnels through obstacles and is switched off by
			// clicking it again. Within each level, the else-if chain picks exactly one of five
			// language codes.
			if(Application.loadedLevelName=="Level1") {
				// Each comparison rereads the saved language. The value does not change during
				// Start, so the order of the tests does not change the result.
				if(PlayerPrefs.GetString("Language")=="deutsch") {
					erklTxt.text = "Aktiviere den Graber um durch Hindernisse zu graben. Deaktiviere ihn durch einen erneuten Klick.";
				} else if(PlayerPrefs.GetString("Language")=="franzoesisch") {
					erklTxt.text = "Active le zombie-excavateur pour creuser a travers les obstacles. Desactiva-lui en cliquant a nouveau.";				
				} else if(PlayerPrefs.GetString("Language")=="italienisch") {
					erklTxt.text = "Attiva il zombie-scavatore per scavare attraverso gli ostacoli. Dissattivalo facendo clic di nuovo.";
				} else if(PlayerPrefs.GetString("Language")=="portugiesisch") {
					erklTxt.text = "Ativa o zumbi-escavadeiro para cavar atraves de obstaculos. Desativa-li clicando novamente.";
				} else if(PlayerPrefs.GetString("Language")=="spanisch") {
					erklTxt.text = "activa al zombie-cavador para que escave a traves de algun obstaculo. Desactivalo mediante cliquearlo de nuevo.";
				}
			}  
			
			// Level2 explains the stopper, which turns the other zombies around and cannot be
			// switched off once it is set.
			if(Application.loadedLevelName=="Level2") {
				if(PlayerPrefs.GetString("Language")=="deutsch") {
					erklTxt.text = "Aktiviere den Stopper um die Richtung der anderen zu ändern. Du kannst den Stopper nicht deaktivieren.";
				} else if(PlayerPrefs.GetString("Language")=="franzoesisch") {
					erklTxt.text = "Active le zombie-gelant pour changer la direction des autres. Est imposible de desactiver.";				
				} else if(PlayerPrefs.GetString("Language")=="italienisch") {
					erklTxt.text = "Attiva il zombie-stopper per cambiare la direzione degli altri. Non e possibile disabilitarlo.";
				} else if(PlayerPrefs.GetString("Language")=="portugiesisch") {
					erklTxt.text = "Activa o zumbi-bloqueador para mudar a direccao dos outros. Nao e possivel desactivar.";
				} else if(PlayerPrefs.GetString("Language")=="spanisch") {
					erklTxt.text = "Activa el zombie-paron para cambiar la direccion de los otros. No se puede desactivar de nuevo.";
				}
			}          
			
			// Level3 introduces the climber, which gets a zombie over a single obstacle.
			if(Application.loadedLevelName=="Level3") {
				if(PlayerPrefs.GetString("Language")=="deutsch") {
					erklTxt.text = "Aktiviere den Kletterer um ein Hindernis zu überwinden.";
				} else if(PlayerPrefs.GetString("Language")=="franzoesisch") {
					erklTxt.text = "Active le zombie-grimpeur pour surmonter un obstacle.";				
				} else if(PlayerPrefs.GetString("Language")=="italienisch") {
					erklTxt.text = "Attiva il zombie-scalatore per superare un ostacolo.";
				} else if(PlayerPrefs.GetString("Language")=="portugiesisch") {
					erklTxt.text = "Ativa o zumbi-escalador para superar um obstaculo.";
				} else if(PlayerPrefs.GetString("Language")=="spanisch") {
					erklTxt.text = "Activa al zombie-escalador para superar un obstaculo.";
				}
			}  
						
			// Level4 explains that zombies can be made to explode to blow a hole or destroy
			// objects.
			if(Application.loadedLevelName=="Level4") {
				if(PlayerPrefs.GetString("Language")=="deutsch") {
					erklTxt.text = "Lasse Zombies explodieren um ein Loch zu graben oder Dinge zu zerstören";
				} else if(PlayerPrefs.GetString("Language")=="franzoesisch") {
					erklTxt.text = "Fais exploser des zombies a percer un trou ou pour detruire les choses. ";				
				} else if(PlayerPrefs.GetString("Language")=="italienisch") {
					erklTxt.text = "Fa' esplodere alcuni zombie per fare un buco o distruggere cose.";
				} else if(PlayerPrefs.GetString("Language")=="portugiesisch") {
					erklTxt.text = "Exploda alguns zumbis para fazer um buraco ou destruir coisas.";
				} else if(PlayerPrefs.GetString("Language")=="spanisch") {
					erklTxt.text = "Haz explotar a algunos zombis para hacer un agujero o destruir cosas.";
				}
			}  
			
			// Level5 explains the stomper, which digs straight down and is switched off by a
			// second click.
			if(Application.loadedLevelName=="Level5") {
				if(PlayerPrefs.GetString("Language")=="deutsch") {
					erklTxt.text = "Aktiviere den Stampfer um nach unten zu graben. Deaktiviere ihn durch einen erneuten Klick.";
				} else if(PlayerPrefs.GetString("Language")=="franzoesisch") {
					erklTxt.text = "Active le zombie-pilon pour creuser verticalement vers le bas. Desactive-le par faire clique de nouveau.";
				} else if(PlayerPrefs.GetString("Language")=="italienisch") {
					erklTxt.text = "Attiva il zombie-mazzapicchio a scavare in verticale verso il basso. Disattivalo cliquando di nuovo.";
				} else if(PlayerPrefs.GetString("Language")=="portugiesisch") {
					erklTxt.text = "Ativa o zombie-pilao para escavar verticalmente para baixo. Destiva-lo por cliquearlo novamente.";
				} else if(PlayerPrefs.GetString("Language")=="spanisch") {
					erklTxt.text = "Activa al Zombie-apisonador para cavar en vertical para abajo. Desactivalo mediante cliquearlo de nuevo.";
				}
			}  
						
			// Level6 introduces the parachute, which keeps a falling zombie from crashing.
			if(Application.loadedLevelName=="Level6") {
				if(PlayerPrefs.GetString("Language")=="deutsch") {
					erklTxt.text = "Aktiviere den Fallschirm um nicht abzustürzen";
				} else if(PlayerPrefs.GetString("Language")=="franzoesisch") {
					erklTxt.text = "Active il parachute afin de ne pas tomber en panne.";
				} else if(PlayerPrefs.GetString("Language")=="italienisch") {
					erklTxt.text = "Attiva il paracadute in modo da che il tuo zombie no prenda una bella balla.";
				} else if(PlayerPrefs.GetString("Language")=="portugiesisch") {
					erklTxt.text = "Ative o paraquedas para nao crashar tu zumbi";
				} else if(PlayerPrefs.GetString("Language")=="spanisch") {
					erklTxt.text = "Activa el paracaidas para que tu zombi no se estrelle";
				}
			}  
						
			// Level7 explains the miner, which digs diagonally downward and is also switched off
			// by clicking it again.
			if(Application.loadedLevelName=="Level7") {
				if(PlayerPrefs.GetString("Language")=="deutsch") {
					erklTxt.text = "Aktiviere den Bergarbeiter um schräg nach unten zu graben. Deaktiviere ihn durch einen erneuten Klick.";
				} else if(PlayerPrefs.GetString("Language")=="franzoesisch") {
					erklTxt.text = "Active le zombie-mineur pour creuser en diagonale vers le bas. Desactive-le en cliquant a nouveau.";
				} else if(PlayerPrefs.GetString("Language")=="italienisch") {
					erklTxt.text = "Attiva il zombie-minatore per scavare in diagonale verso il basso. Disattivalo facendo cli di nuovo.";
				} else if(PlayerPrefs.GetString("Language")=="portugiesisch") {
					erklTxt.text = "Ativa o zumbi-mineiro para escavar na diagonal para baixo. Desativa-lo clicando novamente.";
				} else if(PlayerPrefs.GetString("Language")=="spanisch") {
					erklTxt.text = "Activa al zombi-minero para cavar en diagonal hacia abajo. Desactivalo haciendo clic de nuevo.";
				}
			}  
						
			// Level8 tells the player that the stair builder lays 10 steps and stops early at an
			// obstacle. That count appears here only as text and is not read by any code in this
			// file.
			if(Application.loadedLevelName=="Level8") {
				if(PlayerPrefs.GetString("Language")=="deutsch") {
					erklTxt.text = "Der Treppenbauer hat 10 Stufen. Er bricht bei Hindernissen ab.";
				} else if(PlayerPrefs.GetString("Language")=="franzoesisch") {
					erklTxt.text = "Le zombie-constructeur peut construire 10 marches. Il arrete a obstacles.";
				} else if(PlayerPrefs.GetString("Language")=="italienisch") {
					erklTxt.text = "Il Zombie-Costruttore possono costruire 10 scalini. Si ferma a ostacoli.";
				} else if(PlayerPrefs.GetString("Language")=="portugiesisch") {
					erklTxt.text = "O zumbi-construtor pode construir 10 degraus. Ele para em obstaculos.";
				} else if(PlayerPrefs.GetString("Language")=="spanisch") {
					erklTxt.text = "El zombi-constructor puede construir 10 escalones. No sigue en caso de haber un obstaculo.";
				}
			}  
				
			// Level12 warns that stone cannot be destroyed. Levels 9 to 11 and any later levels
			// have no block, so their label keeps the scene text even for non-English players.
			if(Application.loadedLevelName=="Level12") {
				if(PlayerPrefs.GetString("Language")=="deutsch") {
					erklTxt.text = "Stein kann nicht zerstört werden.";
				} else if(PlayerPrefs.GetString("Language")=="franzoesisch") {
					erklTxt.text = "Pierre ne peut pas etre detruit.";
				} else if(PlayerPrefs.GetString("Language")=="italienisch") {
					erklTxt.text = "Pietra non puo essere distrutta.";
				} else if(PlayerPrefs.GetString("Language")=="portugiesisch") {
					erklTxt.text = "Pedra nao pode ser destruida.";
				} else if(PlayerPrefs.GetString("Language")=="spanisch") {
					erklTxt.text = "Piedra no se puede destruir.";
				}
			}  
		} // Language checken
	}
}
