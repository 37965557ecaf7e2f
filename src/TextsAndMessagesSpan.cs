/*
 * Spanish player-facing text, held as public static string fields of one static class. The fields
 * are grouped into in-game prompts and status messages, ammunition suffixes, tutorial lines,
 * video-ad and unlock messages, and mission briefings with their objectives. There is no lookup or
 * logic, so code reads a field by name. The fields are static and assignable rather than const or
 * readonly, so a value written at run time replaces the text for every later reader. Several
 * fields hold identical text yet stay separate, so editing one leaves its twins unchanged.
 */
using UnityEngine;

/// <summary>
/// Static class, so no instance exists; each field is initialized once, before the type is first
/// used.
/// </summary>
public static class TextsAndMessagesSpan
{
    /// <summary>
    /// End-of-mission headlines, then the alert that a guard found a body and the notice that an
    /// objective is done.
    /// </summary>
    public static string MissionFailed = "Misión Fracasada!";
    public static string MissionComplete = "Misión Cumplida!";
    public static string DeadBody = "Un guardia ha encontrado un cadáver!!!";
    public static string ObjectiveDone = "Objetivo Completado";


    /// <summary>
    /// Objective-change notices and the locked-door message.
    /// </summary>
    public static string NewObjective = "Nuevo objetivo";
    public static string GestapoKill = "Los agentes Gestapo deben ser eliminados!";    
    public static string NeedKey = "Puerta cerrada (Se necesita una llave)"; // Closed by key

    /// <summary>
    /// Short verb labels for interaction prompts on doors, entrances and keys, without punctuation
    /// so they fit a button or hint.
    /// </summary>
    public static string CloseDoor = "Cerrar puerta";
    public static string OpenDoor = "Abrir puerta";
    public static string GetIn = "Entrar";
    public static string GetKey = "Coger Llave";       
    public static string HelpByRating = "Por favor, ayúdenos calificando el juego.";

    /// <summary>
    /// Explosives texts: picking them up, lacking them, disarming and planting a charge.
    /// </summary>
    public static string GetDynamite = "Toma Dinamita";
    public static string NoExplosives = "No tienes explosivos!";
    public static string Disarm = "Desarmar";
    public static string SetCharges = "Coloca la bomba";

    public static string Search = "Buscar";
    public static string NothingFound = "No se ha encontrado nada";

    /// <summary>
    /// Menu button captions. Exit and Quit are distinct fields holding the same text, so changing
    /// one does not change the other.
    /// </summary>
    public static string Start = "Inicio";
    public static string Continue = "Continuar";
    public static string Back = "Volver";
    public static string Exit = "Salir";
    public static string Quit = "Salir";
    public static string Cancel = "Cancelar";

    /// <summary>
    /// Captions for mission navigation and the unlock button.
    /// </summary>
    public static string NextMission = "Siguiente misión";
    public static string Credits = "Créditos";
    public static string Options = "Opciones";
    public static string MainMenu = "Menú Principal";
    public static string RestartMission = "Reiniciar Misión";
    public static string MissionSelect = "Selección de misión";
    public static string Unlock = "Desbloquear";
    
    /// <summary>
    /// Body-dragging prompts, paired as start and release.
    /// </summary>
    public static string DragBody = "Arrastrar Cuerpo";
    public static string Drop = "Soltar";

    /// <summary>
    /// Safe prompt and the message for lacking its combination.
    /// </summary>
    public static string OpenSafe = "Abrir caja fuerte";
    public static string NoCombination = "No tienes la clave de la caja fuerte";

    public static string TakeUniform = "Tomar uniforme";
    public static string ObjectiveNotDone = "Objetivos de la misión no alcanzados";

    /// <summary>
    /// Reasons the player's disguise fails or could fail: pointing a weapon, being recognized by an
    /// officer, a guard or a Gestapo agent, or carrying a suspicious weapon.
    /// </summary>
    public static string PointWeapon = "Apuntar con un arma a la gente te hace parecer sospechoso";
    public static string KeyTaken = "Llave tomada";
    public static string OfficerRecognized = "El oficial te reconoció";
    public static string OfficerUniform = "Uniforme de oficial";
    public static string WrongWeapon = "El guardia te reconoció por el arma sospechosa que llevas";
    public static string GestapoReco = "Has sido reconocido por Gestapo";
    public static string PistSoldier = "Has sido reconocido por el guardia";
    public static string Silencer = "";

    public static string BloodyUniform = "Hay sangre por todo el uniforme, es inútil.";
    public static string OtherOfficers = "Mantente alejado de otros oficiales!";

    public static string ReadDocs = "Leer documentos";
    public static string WeaponInHand = "Es sabio enfundar tu arma.";
    
    public static string TakeAmmo = "Tomar municiones";
    public static string AmmoTaken = "Munición tomada";
    
    /// <summary>
    /// Ammunition suffixes. Each starts with a space and sits in parentheses, so it can be appended
    /// straight to another label, e.g. "Luger" + Ammo9mm gives "Luger (9mm)". Without the leading
    /// space the two words would run together.
    /// </summary>
    public static string AmmoNoAmmo = " (No Ammo)";
    public static string AmmoParab = " (Parabellum)"; // Parabellum
    public static string Ammo9mm = " (9mm)";
    public static string Ammo792mm = " (792mm)";
    public static string Ammo45ACP = " (45ACP)";
    public static string AmmoSiringe = " (Jeringa)";

    /// <summary>
    /// Status messages for a blocked door, taking explosives, planning the attack and requesting
    /// ratings.
    /// </summary>
    public static string DoorBlocked = "La puerta está bloqueada!";
    public static string BombTaken = "Explosivos tomados";
    public static string PlanAttack = "Prepara tu ataque, es esencial.";
    public static string FiveStars = "La gente celosa quiere destruir este juego, necesitamos 5 estrellas para derrotarlos.";
    /// <summary>
    /// MissionObjectivesL1E repeats this text exactly and MissionObjectivesL0D differs only by a
    /// space before the exclamation marks; they are separate fields, so a wording change must be
    /// made in each.
    /// </summary>
    public static string AlarmRaised = "La alarma no puede ser activada!!!";
    

    // ================= TUTORIAL 

    public static string Tutorial = "Tutorial";
    /// <summary>
    /// Same text as Tutorial just above, but an independent field.
    /// </summary>
    public static string Tutorial_ = "Tutorial";
    public static string Tutorial_InThisTutorial = "En este tutorial aprenderás las mecánicas básicas del juego.";
    /// <summary>
    /// Step 1 lines: the look control, then a first thing to look at; Tutorial_LookAtTower further
    /// down is a shorter form of the second line.
    /// </summary>
    public static string Tutorial01_1 = "Utiliza la parte inferior derecha de la pantalla para mirar a tu alrededor.";
    public static string Tutorial01_2 = "Mira la torre de la catedral detrás de ti.";

    /// <summary>
    /// Step 2 lines about opening the mission and options panels and changing look sensitivity.
    /// </summary>
    public static string Tut2_OpenInfoPanel = "Abrir Panel de Misión";
    public static string Tut2_OpenOptionsPanel = "Abrir ventana de opciones";
    public static string Tut2_ThisIsOptionPanel = "Esta es la ventana de configuración, puede cambiar varias configuraciones del juego.";
    public static string Tut2_ThisIsMissionPanel = "Este es el panel de la misión. Puedes comprobar los objetivos de la misión y cambiar la configuración del juego.";
    public static string Tut2_ChangeLookSensitivity = "Cambia la sensibilidad de la mirada ahora.";

    /// <summary>
    /// Step 3 lines: the movement area and the waypoint marked by a star.
    /// </summary>
    public static string Tut3_L1 = "Utiliza la parte inferior izquierda de la pantalla para moverte.";
    public static string Tut3_L2 = "Acércate al punto indicado por la estrella.";

    /// <summary>
    /// Step 4: the hold-and-slide command icon, then picking up a weapon.
    /// </summary>
    public static string Tut4_L1 = "Mantén pulsado el icono de desplazamiento y deslízalo con tu dedo. Cuando seleccione el comando que desee, soltar el dedo.";
    public static string Tut4_L2 = "Recoger arma.";

    /// <summary>
    /// Step 5: the weapon icon for switching or reloading, then switching to the Luger.
    /// </summary>
    public static string Tut5_L1 = "El icono de la pistola en la parte superior derecha te permite cambiar o recargar tu arma.";
    public static string Tut5_L2 = "Cambia el arma a Luger.";

    /// <summary>
    /// Step 6 lines about the silenced pistol: its noise, how suspicious it looks, and aiming at
    /// the head up close.
    /// </summary>
    public static string Tut6_L1 = "Esta es la 'Luger P08 Silenciada', puedes usar esta arma sin hacer ruido, pero debido a su naturaleza silenciada esta arma parece muy sospechosa.";
    public static string Tut6_L2 = "Apunta automáticamente a la cabeza desde cerca.";
    public static string Tut6_L3 = "No dejen que nadie vea esta arma!";
    /// <summary>
    /// Three lines in one string, joined by \n: double tap, triple tap, and the fire-icon
    /// alternative. The breaks live inside the string, so whatever displays it must allow several
    /// lines.
    /// </summary>
    public static string Tut6_L4 = "2 Toques - Disparar" +
                                    "\n3 Toques - Desenfundar y Disparar" +
                                    "\nAlternativamente puede usar `Icono de Disparo'.";
    public static string Tut6_L5 = "Las botellas cercanas son objetivos de buenas prácticas.";
    /// <summary>
    /// Tutorial_3Bottles says the same with a digit instead of a word.
    /// </summary>
    public static string Tut6_L6 = "Le dispararon a las tres botellas.";

    /// <summary>
    /// Step 7 lines on the corner icons and cover mode, ending with the prompt to use cover mode.
    /// </summary>
    public static string Tut7_L1 = "Los iconos de la izquierda son útiles en las esquinas. Puedes mirar una esquina sin que te vean o ponerte en modo de cobertura.";
    public static string Tut7_L2 = "Modo Cobertura - ponga el dedo en el lado derecho de la pantalla para salir de la cobertura, el dedo en el lado izquierdo para disparar.";
    public static string Tut7_L3 = "Tenga en cuenta que el esmalte puede manchar después de algún tiempo, especialmente cuando dispara.";
    public static string Tut7_L4 = "Usar 'modo de cobertura'.";
    
    /// <summary>
    /// Opens with four spaces, and its second paragraph after \n is also indented by spaces. The
    /// indentation is literal text, so trimming the string removes it. Tut8_L5, Tut8_L10 and the
    /// Tut9 lines are indented the same way.
    /// </summary>
    public static string Tut8_L1 = "    La jeringa llena de sedantes le permite adquirir un uniforme limpio. Para noquear al oponente, acérquese silenciosamente a él desde atrás y luego apunte a su cabeza desde muy cerca.\n     Pareces muy sospechoso cuando tienes esta arma en la mano.";
    /// <summary>
    /// Same text as Tut6_L3, kept as a separate field.
    /// </summary>
    public static string Tut8_L2 = "No dejen que nadie vea esta arma!";
    public static string Tut8_L3 = "Noquea oponentes sin matarlos.";
    public static string Tut8_L4 = "Seleccionar jeringa.";
    public static string Tut8_L5 = "      Un icono parpadeante en la parte superior de la pantalla te muestra qué tipo de uniforme llevas puesto.";
    public static string Tut8_L6 = "Siga hasta el siguiente destino.";
    /// <summary>
    /// Tut8_L7 to Tut8_L9 start with a space and a dash, so they read as list entries for the three
    /// uniform states when placed after other content.
    /// </summary>
    public static string Tut8_L7 = " - Sin uniforme ";
    public static string Tut8_L8 = " - Uniforme de sondier común";
    public static string Tut8_L9 = " - Uniforme de oficial";
    /// <summary>
    /// Two paragraphs separated by \n, each indented with leading spaces; L11 and L12 follow with
    /// rules on Gestapo agents and bloody uniforms.
    /// </summary>
    public static string Tut8_L10 = "      Hasta que no lleves uniforme, cualquier soldado dará la alarma si te ve, si se lo permites, por supuesto. El uniforme le permite caminar libremente, así que debería conseguir uno lo antes posible.\n     Si estás disfrazado de oficial, otros oficiales pueden preguntarse quién eres, así que mejor evítalos.";
    public static string Tut8_L11 = "Los agentes de la Gestapo conocen tu cara. Pueden ver a través de tu disfraz, así que mantén la distancia.";
    public static string Tut8_L12 = "El uniforme no puede estar cubierto de sangre, usa una jeringa para noquear a los soldados que lo usan.";

    /// <summary>
    /// Closing tutorial lines: the end notice, the final task, tips, and a farewell.
    /// </summary>
    public static string Tut9_L1 = "      Este es el final del tutorial.";
    public static string Tut9_L2 = "     Encuentra una forma de matar al agente de la Gestapo sin que su cuerpo sea descubierto. No des la alarma.";
    /// <summary>
    /// A tips list in one string: a heading, then lines after \n, each beginning with spaces and a
    /// dash. The uneven spacing is shown exactly as written.
    /// </summary>
    public static string Tut9_L3 = "consejos:\n          - evitar a los agentes de la Gestapo\n           - no dejes que nadie te vea un arma sospechosa.\n           -no apuntes a nadie con un arma..\n           -enfunda tu arma por seguridad";
    public static string Tut9_L4 = "    buena suerte.";
    /// <summary>
    /// Welcome line, followed by short praise lines for finished tutorial steps.
    /// </summary>
    public static string Tutorial_Welcome = "Bienvenidos.";

    public static string Tutorial_Good = "Bien.";
    public static string Tutorial_Magnificent = "Magnífico.";
    public static string Tutorial_Outstanding = "Sobresaliente.";
    public static string Tutorial_VeryWell = "Muy bien.";

    /// <summary>
    /// Short step prompts. Tutorial_PickupWeapon repeats Tut4_L2 exactly, and
    /// Tutorial_SelectSyringe is close to Tut8_L4, yet each is its own field.
    /// </summary>
    public static string Tutorial_GoToPoint = "Ve al grano.";
    public static string Tutorial_PickupWeapon = "Recoger arma.";
    public static string Tutorial_SelectLuger = "Seleccionar Luger.";
    public static string Tutorial_EnterTheCover = "Entra en la cubierta.";
    public static string Tutorial_KillUnteroffizier = "Mata al sargento.";
    public static string Tutorial_QuicklyHide = "Rápido! Esconde el cuerpo antes de que lo vea.";
    public static string Tutorial_Dragbody = "Arrastre el cuerpo al punto.";
    public static string Tutorial_SelectSyringe = "Seleccione la jeringa.";
    public static string Tutorial_GetUniform = "Consigue el uniforme.";
    public static string Tutorial_BeQuiet = "Silencio!";
    public static string Tutorial_CoveredInBlood = "Este uniforme está cubierto de sangre!";

    /// <summary>
    /// More step prompts: reaching the next waypoint, the bottle task, and staying unseen.
    /// </summary>
    public static string Tutorial_GetToNextWaypoint = "Ir al siguiente punto de referencia.";
    public static string Tutorial_3Bottles = "Le dispararon a las 3 botellas.";
    public static string Tutorial_DontLetSee = "No dejes que te vea.";

    public static string Tutorial_LookAtTower = "Mira la torre.";


    // ====== ADVERTISEMENT =============

    public static string Connecting = "Conectando....";
    /// <summary>
    /// Messages for the video-ad flow: greeting, the offer to watch a video or other ad, playback,
    /// thanks, and two warnings that skipping the video leaves the level locked.
    /// </summary>
    public static string Welcome = "Bienvenidos!";
    public static string WouldYou = "Te gustaria ver un anuncio en vídeo?";
    public static string WouldYouInter = "Te gustaria ver un anuncio?";
    public static string Playing = "Jugando.....";
    public static string Thanks = "Gracias.";
    public static string Skipped = "Si se ha saltado el vídeo, el nivel no se desbloqueará.";
    public static string IfSkipped = "Para desbloquear el nivel debe ver el anuncio en vídeo completo; si omite el vídeo, el nivel no se desbloqueará.";
    /// <summary>
    /// Notices shown once a checkpoint or level is unlocked.
    /// </summary>
    public static string CheckpointUnlocked = "Punto de control Desbloqueado";
    public static string LevelUnlocked = "Nivel Desbloqueado";
    /// <summary>
    /// Apologies for when a video or other ad is not yet ready; CheckConnectivity is a
    /// parenthesized hint that can follow either one.
    /// </summary>
    public static string VideoComming = "Lo siento. El video sigue en camino.";
    public static string InterComming = "Lo sentimos Publicidad todavía en camino";
    public static string CheckConnectivity = "(Comprueba la conexión a Internet!)";
    /// <summary>
    /// Offers to unlock a level or activate a checkpoint in exchange for watching an ad.
    /// </summary>
    public static string YouCanUnlockLevel = "Puede desbloquear este nivel si ve un anuncio en vídeo";
    public static string YouCanUnlockCheckpoint = "Puede activar este punto de control si ve el anuncio";


    // ================ MISSION TEXTS ===========================
    public static string MissionBriefingL0 = "Hola Claus.\n" +
                                  "      Tenemos un trabajo importante que hacer en el castillo de Moinstein.\n" +
                                  "    El mapa de las infraestructuras militares debería estar en la caja fuerte de la oficina. Destruir esa fábrica será de gran ayuda en nuestra causa de derrocar a Hitler, pero primero hay que encontrar una forma de entrar en este castillo." +
                                  "\n   Los agentes de la Gestapo están presentes en la zona, no dejes que te vean. Cada uno de esos cabrones debe ser eliminado.\n\n Buena Suerte.\n";

    /// <summary>
    /// Level 0 objectives, one field per entry, lettered A to D, matching the goals set out in the
    /// briefing above.
    /// </summary>
    public static string MissionObjectivesL0A = "Adquirir el uniforme";
    public static string MissionObjectivesL0B = "Eliminar al agente de la Gestapo";
    public static string MissionObjectivesL0C = "Entra a hurtadillas en el castillo";
    public static string MissionObjectivesL0D = "La alarma no puede ser activada !!!";

    /// <summary>
    /// Level 1 briefing made of two literals joined with +. Each part carries its own \n breaks and
    /// leading spaces, and the text ends with two line breaks, so anything shown after it starts
    /// one blank line down.
    /// </summary>
    public static string MissionBriefingL1 = "      Tenemos información de que el general de las SS Erich von Manstein vino al castillo de Oltau para una inspección.\n" +
                                   "   Eliminarlo sería de gran ayuda en nuestra causa de derrocar a Hitler.\n     No le mataremos. El general está probablemente en el segundo piso y escapará si está alarmado, así que es importante que se quede callado. También hay una oportunidad de adquirir la ubicación de la fábrica secreta nazi.El mapa debería estar en la caja fuerte de la oficina.\n\n";

    /// <summary>
    /// Level 1 objectives, lettered A to E, in the order the briefing implies: target, safe, code,
    /// basement, no alarm.
    /// </summary>
    public static string MissionObjectivesL1A = "Matar a Erich von Manstein";
    public static string MissionObjectivesL1B = "Localiza la caja fuerte en la oficina";
    public static string MissionObjectivesL1C = "Encuentra el código de la caja fuerte";
    public static string MissionObjectivesL1D = "Dirígete al sótano.";
    public static string MissionObjectivesL1E = "La alarma no puede ser activada!!!";

    /// <summary>
    /// Level 2 briefing: get the upstairs safe code from the radio room, keep quiet until the radio
    /// officer is dead, avoid the basement Gestapo agent, then return. It ends with a separately
    /// appended "\n\n".
    /// </summary>
    public static string MissionBriefingL2 = "    Tu misión es encontrar el camino a esa habitación y adquirir la combinación para la caja fuerte de la oficina de arriba.\n" +
                                 "        No creo que puedan reconocer tu cara, pero disparar o un cadáver tirado en el suelo activará la alarma. Una vez que la alarma es activada, el oficial en la sala de radio destruirá los documentos, así que manténgase en silencio, tan pronto como esté muerto puede hacer ruido. También tenemos información de que por fin hay un agente de la Gestapo en el sótano.Él te reconocerá, así que permanece oculto a sus ojos. Tan pronto como tengas lo que queremo, vuelve al castillo." +
                                 "\n\n";

    /// <summary>
    /// Level 2 objectives, lettered A to E.
    /// </summary>
    public static string MissionObjectivesL2A = "Adquiere el código de la caja fuerte de arriba.";
    public static string MissionObjectivesL2B = "Vuelve al castillo";
    public static string MissionObjectivesL2C = "Volar puertas bloqueadas";
    /// <summary>
    /// A single space rather than an empty string, so a check against string.Empty, like the one in
    /// SubtitleLabel.ShowText, treats it as text and would keep a label visible.
    /// </summary>
    public static string MissionObjectivesL2D = " ";
    public static string MissionObjectivesL2E = "The alarm can not be raised ";


    /// <summary>
    /// Messages for the level 2 radio-room thread: documents destroyed, the radio officer alarmed
    /// or dead, the officers-only door, a guard's order to stop, and the call to escape.
    /// </summary>
    public static string CodeDestroyed = "Los documentos han sido destruidos!";
    public static string RadioOfficer = "El oficial de radio está alarmado!";
    public static string OnlyOficers = "Sólo los oficiales pueden pasar por esa puerta.";
    public static string StopStay = "Deténgase, quédese donde está!";
    public static string RadioOficerDead = "El oficial de radio está muerto. Consigue el código!";
    public static string Escape = "Escapar!";


}
