/// <summary>
/// A static class with no methods, made only of public static string fields that other code reads
/// by name to get display text. The fields fall into groups: short prompts and alerts, tutorial
/// lines, ad-unlock messages, and per-level briefings and objective lines. Each field is set by its
/// own initializer when the class is first used, and no field reads another, so declaration order
/// has no effect on any value. The fields are neither const nor readonly, so any caller can assign
/// a new string at runtime, and every later read anywhere sees the replacement. Fields that share
/// wording are still separate, so editing one leaves its twins unchanged.
/// </summary>
public static class TextsAndMessages
{

 public static string MissionFailed="Mission Failed!";
 public static string MissionComplete="Mission Accomplished!";
 public static string DeadBody="Guards found dead body!!!";
public static string ObjectiveDone="Objective Completed";
 public static string NewObjective="New Objective";
 public static string GestapoKill="Gestapo agents must be eliminated!";
 /// <summary>
 /// The parenthesized hint is part of the value, so code that compares against this field has to
 /// match the whole text, not just the first two words.
 /// </summary>
 public static string NeedKey="Door Locked (Need key)";
 public static string CloseDoor="Close Door";
 public static string OpenDoor = "Open Door";
 public static string GetIn = "Get In";
 public static string GetKey="Take Key";
 public static string HelpByRating="Please help us by rating the game.";
 public static string GetDynamite="Take Dynamite";
 public static string NoExplosives="You don't have any explosives!";
 public static string Disarm="Disarm";
 public static string SetCharges="Set Charges";
 public static string Search="Search";
 public static string NothingFound="Nothing found";
 public static string Start="Start";
 public static string Continue="Continue";
 public static string Back="Back";
 public static string Exit="Exit";
 public static string Quit="Quit";
 public static string Cancel="Cancel";
 public static string NextMission="Next Mission";
 public static string Credits="Credits";
 public static string Options="Options";
 public static string MainMenu="Main Menu";
public static string RestartMission="Restart Mission";
public static string MissionSelect="Mission Select";
 public static string Unlock = "Unlock";
 public static string DragBody="Drag Body";
 public static string Drop="Drop";
 public static string OpenSafe="Open Safe";
 public static string NoCombination="You don't have the safe combination!";
 public static string TakeUniform="Take Uniform";
 public static string ObjectiveNotDone="Mission objectives not completed";
 public static string PointWeapon="Pointing weapon at people makes you look suspicious";
 /// <summary>
 /// KeyTaken and GetKey are independent strings, so rewording the action text does not update this
 /// confirmation, or the reverse.
 /// </summary>
 public static string KeyTaken="Key taken";
 public static string OfficerRecognized="Officer recognized you";
 public static string OfficerUniform="";
 public static string WrongWeapon="Guard recognized you because of suspicious weapon you carry";
 public static string GestapoReco="You have been recognized by gestapo";
 public static string PistSoldier="You have been recognized by guard";
 public static string Silencer="";

 public static string BloodyUniform="There is blood all over this uniform, it's useless";
 public static string OtherOfficers="Keep a distance from other officers !";
 public static string ReadDocs="Read Documents";
 public static string WeaponInHand="It is wisely to holster your weapon.";
 public static string TakeAmmo="Take Ammo";
 public static string AmmoTaken="Ammo taken";
 /// <summary>
 /// Each ammo suffix starts with a space and wraps its text in parentheses, so it can be appended
 /// directly to another label: "Take Ammo" + " (9mm)" yields "Take Ammo (9mm)" with no separator
 /// added by the caller.
 /// </summary>
 public static string AmmoNoAmmo=" (No Ammo)";
 public static string AmmoParab=" (Parabellum)";
 public static string Ammo9mm=" (9mm)";
 public static string Ammo792mm=" (792mm)";
 public static string Ammo45ACP=" (45ACP)";
 public static string AmmoSiringe=" (Siringe)";

 public static string DoorBlocked="The door is blocked!";
 public static string BombTaken="Explosives taken";
 public static string PlanAttack="Plan Your Attack, its essential.";
 public static string FiveStars="Jealous people want to destroy this game, we need 5 stars to defeat them. ";
 /// <summary>
 /// The same text appears again in MissionObjectivesL0D, but the two are separate fields and must
 /// be edited separately.
 /// </summary>
 public static string AlarmRaised="The alarm can not be raised !!!";

 //*****************************************
 // TUTORIAL
 //*****************************************
 public static string Tutorial="Tutorial";
 /// <summary>
 /// Holds a single space, not an empty string, so string.IsNullOrEmpty returns false for it while
 /// string.IsNullOrWhiteSpace returns true.
 /// </summary>
 public static string Tutorial_=" ";
 public static string Tutorial_InThisTutorial=" In this tutorial you will learn the basic game mechanics.";

 public static string Tutorial01_1="Use bottom right side of the screen to look around.";
 public static string Tutorial01_2="Look at cathedral's tower behind you.";

 public static string Tut2_OpenInfoPanel="Open Mission Panel";
 public static string Tut2_OpenOptionsPanel="Open Options Window";

 public static string Tut2_ThisIsOptionPanel="This is settings window, you can change various settings of the game.  ";
 public static string Tut2_ThisIsMissionPanel="This is Mission Panel. You can check mission objectives and change game settings.";
 public static string Tut2_ChangeLookSensitivity="Change look sensitivity now.";

 public static string Tut3_L1="Use bottom left side of the screen to move.";
 public static string Tut3_L2="Approach the point indicated by star.";

 public static string Tut4_L1="Hold scroll icon then slide down your finger. When you select command you want release your finger";
 public static string Tut4_L2="Pickup weapon.";

 /// <summary>
 /// The \n is a line feed inside the value, so this text always breaks into two lines wherever line
 /// breaks are honored.
 /// </summary>
 public static string Tut5_L1="Gun icon on top right let you switch or reload your weapon.\nDouble tap to quickly holster current weapon.";
 public static string Tut5_L2="Switch weapon to Luger.";

 public static string Tut6_L1="This is 'Luger P08 Silenced' you can use this weapon without making any noise but because of its silenced nature this weapon looks very suspicious.";
 public static string Tut6_L2="Autotargets head from close distance.";
 public static string Tut6_L3="Do not let anybody to see this weapon!";
 /// <summary>
 /// In a regular C# literal, \' is just an apostrophe, so the text shows 'Fire Icon' in single
 /// quotes. The two \n split the value into three lines.
 /// </summary>
 public static string Tut6_L4="2 Taps - Fire\n3 Taps - Unholster and Fire\nAlternativly you can use \'Fire Icon\'.";
 public static string Tut6_L5="Nearby bottles are good practise targets.";
 /// <summary>
 /// Tutorial_3Bottles holds nearly the same words without the final period, so an ordinal equality
 /// check between the two returns false.
 /// </summary>
 public static string Tut6_L6="Shot all 3 bottles.";

 /// <summary>
 /// The run of leading spaces is stored in the value itself and travels with it wherever the string
 /// is used.
 /// </summary>
 public static string Tut7_L1="    Icons on the left are handy on corners. You can peep a corner without being spotted or go into cover mode.";
 public static string Tut7_L2="Cover mode -  put your finger on right side of the screen to  emerge from cover, finger on left side to shoot. ";
 public static string Tut7_L3="    Be aware that enamy can spot you after some time, especially when you shoot.";
 public static string Tut7_L4="Use \'cover mode\'.";

 /// <summary>
 /// Both paragraphs open with a run of spaces, six before the first and five after the \n, and
 /// these spaces are kept in the value.
 /// </summary>
 public static string Tut8_L1="      Syringe full of sedative let you to acquire clean uniform. To knockout the opponent quietly approach him from behind then target his head from very close distance.\n     You look very suspicious when you hold this weapon in your hand.";
 /// <summary>
 /// Same wording as Tut6_L3, but a separate field, so changing one leaves the other as it was.
 /// </summary>
 public static string Tut8_L2="Do not let anybody to see this weapon!";
 public static string Tut8_L3="Knockout opponents without killing them.";
 /// <summary>
 /// Tutorial_SelectSyringe holds the identical text as an independent copy.
 /// </summary>
 public static string Tut8_L4="Select syringe.";

 public static string Tut8_L5="      Flashing icon on the top of the screen shows you what kind of uniform you're wearing.";
 public static string Tut8_L6="Follow to the next waypoint.";
 /// <summary>
 /// Tut8_L7 through Tut8_L9 begin with " - ", so each one reads as a list item when appended to
 /// other text: "X" + Tut8_L8 gives "X - wehrmacht uniform".
 /// </summary>
 public static string Tut8_L7=" - No uniform or alarm was raised.";
 public static string Tut8_L8=" - wehrmacht uniform";
 public static string Tut8_L9=" - officer's uniform";
 public static string Tut8_L10="      Until you wear uniform any soldier will raise alarm if see you, if you let him of course. Uniform let you walk free so you should get one as soon as possible.\n     If you are disguised as an officer other officers may wander who you are so better avoid them.";
 public static string Tut8_L11="Gestapo agents know your face. They can see through your disguise so keep a distance.";
 public static string Tut8_L12="Uniform cannot be covered in blood, use syringe to knockout soldier who wear it.";

 public static string Tut9_L1="      This is the end of the tutorial.";
 public static string Tut9_L2="     Find a way to kill gestapo agent without his body being discovered. Do not raise the alarm.";
 /// <summary>
 /// Four \n characters split this into five lines, a "tips:" heading followed by four dash items.
 /// The spaces before each dash are part of the value.
 /// </summary>
 public static string Tut9_L3="tips:\n          - avoid gestapo agents.\n           - dont let enybody to see suspicious weapon.\n           -do not point gun in anybody.\n           - holster you weapon for safety";
 public static string Tut9_L4="- good luck.";


 /// <summary>
 /// These short cues are independent copies even where the wording matches a step line. For
 /// example, Tutorial_PickupWeapon and Tut4_L2 hold the same text.
 /// </summary>
 public static string Tutorial_Welcome="Welcome.";
 public static string Tutorial_Good="Good.";
 public static string Tutorial_Magnificent="Magnificent.";
 public static string Tutorial_Outstanding="Outstanding.";
 public static string Tutorial_VeryWell="Very well.";
 public static string Tutorial_GoToPoint="Go to the point.";
 public static string Tutorial_PickupWeapon="Pickup weapon.";
 public static string Tutorial_SelectLuger="Select Luger.";
 public static string Tutorial_EnterTheCover="Enter the cover.";
 public static string Tutorial_KillUnteroffizier="Kill Unteroffizier.";
 public static string Tutorial_QuicklyHide="Quickly! Hide body before he sees it.";
 public static string Tutorial_Dragbody="Drag body to the point.";
 public static string Tutorial_SelectSyringe="Select syringe.";
 public static string Tutorial_GetUniform="Get uniform.";
 public static string Tutorial_BeQuiet="Be Quiet!.";
 public static string Tutorial_CoveredInBlood="This uniform is covered in blood!";
 public static string Tutorial_GetToNextWaypoint="Get to the next waypoint";
 public static string Tutorial_3Bottles="Shot all 3 bottles";
 public static string Tutorial_DontLetSee="Don't let him see you";
 public static string Tutorial_LookAtTower="Look at the tower.";

 //**********************************************
 // TUTORIAL END
 //**********************************************

 // video ad
  public static string Connecting="Connecting...";
 public static string Welcome="Welcome!";
 public static string WouldYou="Would you like to watch a Video Ad ?";
 public static string WouldYouInter="Would you like to see an Ad ?";
 public static string Playing="Playing......";
 public static string Thanks="Thank you.";
 /// <summary>
 /// Skipped and IfSkipped are separate strings that describe the same rule, so a change to the
 /// unlock wording has to be made in both.
 /// </summary>
 public static string Skipped="You have  skipped video, the level will not unlock.";
 public static string IfSkipped="To unlock the level you must view the entire video ad, if you skip video the level will not unlock.";
  public static string CheckpointUnlocked="Checkpoint Unlocked";
  public static string LevelUnlocked="Level Unlocked";
  public static string VideoComming="Sorry Video is still on it's way";
  public static string InterComming="Sorry Advertisement still on it's way";
  /// <summary>
  /// Unlike the ammo suffixes, this value has no leading space. Appending it straight after another
  /// message, as in VideoComming + CheckConnectivity, puts the parenthesis right against the last
  /// word unless the caller adds a separator.
  /// </summary>
  public static string CheckConnectivity="(Check Internet Connection!)";
  public static string YouCanUnlockLevel="You can unlock this Level if you watch video ad";
  public static string YouCanUnlockCheckpoint="You can activate this Checkpoint if you watch ad";


 // LEVEL 0

 public static string MissionBriefingL0 ="Hello Claus.\n      We have important work for you to do in the \'Moinstein Chateau\'.\n" +
 "There is an opportunity to acquire location of secret nazi factory.Map of military infrastructures should be in the office\'s safe.Destroying that " +
 "factory woud be graet help in our cause of overthrow Hitler, but you need to find a way enter this chateau first.\n" +
 "   Gestapo agents are presents in area don\'t let them see you. Everyone of those scumbags must be eliminated.\n\nGood Luck.\n";

 /// <summary>
 /// These four objective lines are plain strings with no link between them. MissionObjectivesL0D
 /// matches AlarmRaised word for word but is a separate value.
 /// </summary>
 public static string MissionObjectivesL0A = "Acquire uniform";
 public static string MissionObjectivesL0B = "Eliminate Gestapo Agent";
 public static string MissionObjectivesL0C = "Sneak into the chateau";
 public static string MissionObjectivesL0D = "The alarm can not be raised !!!";

 // LEVEL 1

 public static string MissionBriefingL1 ="      We have information that SS General Erich von Manstein come to Oltau chateau for inspection.\n"+
  "Eliminating him woud be graet help in our cause of overthrow Hitler.\n"+
  "We wont you to kill him.General is probably on the second floor and will escape if alarmed so it is importent for you to be quiet. "+
  "There is also an opportunity to acquire location of secret nazi factory. Map should be in the office\'s safe.\n\n";

 public static string MissionObjectivesL1A = "Kill Erich von Manstein";
 public static string MissionObjectivesL1B="Locate office safe";
 public static string MissionObjectivesL1C="Find the combination of the safe";
 public static string MissionObjectivesL1D="Proceed to basement";

 // LEVEL 2

 public static string MissionBriefingL2 = "    There is radio room someware in basement.Your mission is to find the way to that room and acquire combination for "+
 "the safe in the office upstairs.\n"+
 "I don't think they can recognize your face, but shooting or dead body laying on the floor will activate alarm. "+
 "Once alarm is activated officer in the radio room "+
 " will destroy documents so be quiet, as soon as he is dead you can go loud. We also have information that at last one gestapo agent is present in the basement. "+
 "He will recognise you "+
 "so stay hidden from his eyes. As soon as you have what we want escape back to the chateau.\n\n" ;
 /// <summary>
 /// Each objective field is read on its own. The number and letter in the name order the objectives
 /// only by convention, since the code puts no sequence on them.
 /// </summary>
 public static string MissionObjectivesL2A = "Acquire the combination of the safe";
 public static string MissionObjectivesL2B = "Get back to chateau ";

 public static string MissionObjectivesL2C="Blow up locked doors";
 /// <summary>
 /// Holds a single space, so it is neither null nor empty, yet it shows as blank text.
 /// </summary>
 public static string MissionObjectivesL2D=" ";
 /// <summary>
 /// Ends with a trailing space, while MissionObjectivesL1E holds the same words without it, so an
 /// ordinal comparison between the two returns false.
 /// </summary>
 public static string MissionObjectivesL2E="The alarm can not be raised " ;

 /// <summary>
 /// Belongs to the L1 naming series even though it is declared among the level 2 fields. Its
 /// position has no effect, because no initializer depends on another field.
 /// </summary>
 public static string MissionObjectivesL1E="The alarm can not be raised";

 /// <summary>
 /// CodeDestroyed and RadioOfficer are independent alerts, so either can be reworded without
 /// touching the other or the level 2 briefing text.
 /// </summary>
 public static string CodeDestroyed="Documents have been destroyed!";
 public static string RadioOfficer="Radio Officer was Alarmed!";

 public static string OnlyOficers="Only officers can pass through that door.";
 public static string StopStay="Stop Stay Where You Are!";

 /// <summary>
 /// Like every field here, this can be reassigned at runtime, and later reads from any caller then
 /// return the new text.
 /// </summary>
 public static string RadioOficerDead = "Radio Officer Is Dead. Get cipher !";
 public static string Escape="Escape!";

}
