/*
 * Holds the game's Portuguese interface text as public static string fields, grouped into general
 * prompts and alerts, tutorial steps, ad and unlock messages, and per-mission briefings and
 * objectives. There are no methods. Every value comes from a field initializer, which the runtime
 * runs before the class is first used. The fields are neither const nor readonly, so any code can
 * assign a new text at run time, and every later read of that field returns the new value. Several
 * fields hold identical text, but each is assigned on its own, so rewording one leaves its twins
 * as they were.
 */
using UnityEngine;
//TextsAndMessagesPor//////////////////////////////////////////////////////////////////////
	
public static class TextsAndMessagesPor
{
	/// <summary>
	/// The field names describe the situation and the values hold the displayed wording. A wording
	/// change belongs in the value only, because renaming a field means updating every place that
	/// reads it.
	/// </summary>
	public static string MissionFailed 			= "Missão Fracassada!";
	public static string MissionComplete 		= "Missão Cumprida!";
	public static string DeadBody	 			= "Os guardas encontraram um cadáver!!!";
	public static string ObjectiveDone 			= "Objetivo Concluído";
	public static string NewObjective			= "Novo Objetivo";
	public static string GestapoKill 			= "Os agentes da Gestapo devem ser eliminados!";
	public static string NeedKey 				= "A porta está trancada (você precisa de uma chave)";
	public static string CloseDoor 				= "Feche a Porta";
	public static string OpenDoor 				= "Abra a Porta";
	public static string GetIn 					= "Entre";
	public static string GetKey 				= "Pegue a chave";
	public static string HelpByRating 			= "Por favor, ajude-nos avaliando o jogo.";
	public static string GetDynamite 			= "Pegue a dinamite";
	public static string NoExplosives 			= "Você não tem explosivos!";
	public static string Disarm 				= "Desarmar";
	public static string SetCharges 			= "Armar uma bomba";
	public static string Search 				= "Procurar";
	public static string NothingFound 			= "Nada encontrado";
	public static string Start 					= "Começo";
	public static string Continue 				= "Continuar";
	public static string MissionSelect 			= "Seleção de Missão";
	public static string Back 					= "Retorno";
	public static string Exit 					= "Saída";
	public static string Quit 					= "Sair";
	public static string DragBody 				= "Corpo de Arrasto";
	public static string Drop 					= "Solta";
	public static string Credits 				= "Créditos";
	public static string Options 				= "Opções";
	public static string Unlock 					= "Desbloquear";
	public static string OpenSafe 				= "Abrir o cofre";
	public static string MainMenu 				= "Menu Principal";
	public static string Cancel 					= "Cancelar";
	public static string NextMission 				= "Próxima missão";
	public static string RestartMission 			= "Missão de Reinício";
	/// <summary>
	/// The field name says combination, while the text uses "cifra" (cipher), the same word the L1
	/// objectives and RadioOficerDead use for what opens the office safe.
	/// </summary>
	public static string NoCombination 			= "Você não tem uma cifra para um cofre!";
	public static string TakeUniform 				= "Pegue o uniforme";
	public static string ObjectiveNotDone 		= "Objetivos da missão não concluídos.";
	public static string PointWeapon 				= "Apontar uma arma para as pessoas faz você parecer suspeito."; 
	public static string KeyTaken 				= "Chave tirada";
	public static string OfficerRecognized 		= "O oficial reconheceu você.";
	public static string OfficerUniform 			= "";
	public static string WrongWeapon 				= "O guarda te reconheceu por causa de uma arma suspeita que você carrega.";
	public static string GestapoReco 				= "Você foi reconhecido pela Gestapo.";
	public static string PistSoldier 				= "Você foi reconhecido pelo guarda.";
	public static string Silencer 				= "";
	public static string BloodyUniform 			= "Há sangue em todo este uniforme, é inútil.";
	public static string OtherOfficers 			= "Fique longe dos outros oficiais!";
	public static string ReadDocs 				= "Leia documentos";
	public static string WeaponInHand 			= "É sábio deixar sua arma no seu coldre.";
	public static string TakeAmmo 				= "Tome munição";
	public static string AmmoTaken 				= "Munição tirada";
	/// <summary>
	/// Each ammo text starts with a space and is wrapped in parentheses, so appending it to another
	/// string makes a bracketed suffix. For example, "Luger" + Ammo9mm gives "Luger (9mm)".
	/// </summary>
	public static string AmmoNoAmmo 				= " (No Ammo)";
	public static string AmmoParab 				= " (Parabellum)";
	public static string Ammo9mm 					= " (9mm)";
	public static string Ammo792mm 				= " (792mm)";
	public static string Ammo45ACP 				= " (45ACP)";
	public static string AmmoSiringe 				= " (Seringa)";
	public static string DoorBlocked 				= "A porta está bloqueada!";
	public static string BombTaken 				= "Dinamite tomado";
	public static string PlanAttack 				= "Planeje seu ataque, isso é essencial.";
	public static string FiveStars				= "Pessoas invejosas querem destruir este jogo, precisamos avaliações de 5 estrelas para derrotá-los.";
	/// <summary>
	/// This is the same sentence as MissionObjectivesL0D, except that L0D has a space before the
	/// exclamation marks. The two are separate fields, so they must be edited together to stay
	/// alike.
	/// </summary>
	public static string AlarmRaised 				= "O alarme não pode ser levantado!!!";

	//Tutorial//////////////////////////////
	public static string Tutorial 					= "Tutorial";
	/// <summary>
	/// This holds the same text as Tutorial but is a distinct field, so changing one does not
	/// change the other.
	/// </summary>
	public static string Tutorial_ 				= "Tutorial";
	/// <summary>
	/// The text starts with a space, so it can follow another string directly. For example,
	/// Tutorial + Tutorial_InThisTutorial gives "Tutorial Neste tutorial você aprenderá...".
	/// </summary>
	public static string Tutorial_InThisTutorial = " Neste tutorial você aprenderá a mecânica básica do jogo.";

	/// <summary>
	/// Tutorial step texts follow a naming pattern: the number after Tutorial or Tut marks the
	/// step, and the _L or _ suffix numbers the lines within that step.
	/// </summary>
	public static string Tutorial01_1 	= "Use o lado inferior direito da tela para olhar ao redor.";
	/// <summary>
	/// This is identical to Tutorial_LookAtTower further down; the two fields are kept separately.
	/// </summary>
	public static string Tutorial01_2 	= "Olhe para a torre da catedral atrás de você.";

	public static string Tut2_OpenInfoPanel 		= "Abra o Painel da Missão";
	public static string Tut2_OpenOptionsPanel 	= "Abra janela de opções";
	public static string Tut2_ThisIsOptionPanel 			= "Esta é a janela de configurações, você pode alterar várias configurações do jogo.";
	public static string Tut2_ThisIsMissionPanel 			= "Este é o Painel da Missão. Você pode verificar os objetivos da missão e alterar as configurações do jogo.";
	public static string Tut2_ChangeLookSensitivity 		= "Mude a sensibilidade visual agora.";

	public static string Tut3_L1 			= "Use o lado inferior esquerdo da tela para se mover.";
	public static string Tut3_L2 			= "Aproxime-se do ponto indicado pela estrela.";

	public static string Tut4_L1 			= "Segure o ícone de rolagem e deslize o dedo para baixo. Quando você selecionar o comando, deve soltar o dedo";
	public static string Tut4_L2 			= "Pegue a arma.";

	/// <summary>
	/// The "\n" escape splits this into two displayed lines: the icon explanation, then the
	/// double-tap holster hint.
	/// </summary>
	public static string Tut5_L1 			= "O ícone da arma no canto superior direito permite que você troque ou recarregue sua arma.\nToque duas vezes rapidamente para colocar sua arma atual no coldre.";
	public static string Tut5_L2 			= "Troque de arma para uma Luger.";

	public static string Tut6_L1 			= "Esta é a 'Luger P08 com silenciador' você pode usar esta arma sem fazer barulho, mas por causa da sua natureza, ela é uma arma muito suspeita.";
	public static string Tut6_L2 			= "Mire automaticamente em cabeças de uma distância curta.";
	public static string Tut6_L3 			= "Não deixe ninguém ver essa arma!";
	/// <summary>
	/// The "\n" escapes break this into three lines, one per way of firing. This keeps the gesture
	/// list readable in a single string.
	/// </summary>
	public static string Tut6_L4 			= "2 toques - Atirar\n3 toques - Preparar e Atirar\nAlternativamente, você pode usar o 'ícone Atirar'.";
	public static string Tut6_L5 			= "Garrafas próximas são bons alvos de prática.";
	public static string Tut6_L6 			= "Atire em todas as 3 garrafas";

	/// <summary>
	/// The four leading spaces indent the first line of the paragraph. Tut7_L3 uses the same
	/// indentation, so the two read as matching paragraphs.
	/// </summary>
	public static string Tut7_L1 			= "    Os ícones à esquerda são úteis nos cantos. Você pode espreitar um canto sem ser visto ou entrar no modo coberto.";
	public static string Tut7_L2 			= "Modo Coberto - Coloque o dedo no lado direito da tela para sair da cobertura, dedo no lado esquerdo para atirar.";
	public static string Tut7_L3 			= "    Esteja ciente de que seu inimigo pode identificá-lo depois de algum tempo, especialmente quando você atira.";
	public static string Tut7_L4 			= "Use o 'modo coberto'.";

	/// <summary>
	/// Six leading spaces indent this paragraph. Tut8_L5 and Tut8_L10 open the same way, so keep
	/// the count if the text is replaced.
	/// </summary>
	public static string Tut8_L1 			= "      Uma seringa com sedativo permite que você mantenha seu uniforme limpo. Para apagar o oponente, aproxime-se silenciosamente por trás dele e então mire na sua cabeça a uma distância muito próxima. Você parece muito suspeito quando possui essa arma na sua mão.";
	public static string Tut8_L2 			= "Não deixe ninguém ver essa arma!";
	public static string Tut8_L3 			= "Derrote os oponentes sem matá-los.";
	public static string Tut8_L4 			= "Selecione a seringa.";
	public static string Tut8_L5 			= "      O ícone piscando na parte superior da tela mostra o tipo de uniforme que você está usando.";
	public static string Tut8_L6 			= "Siga para o próximo ponto."; 
	/// <summary>
	/// The L7 to L9 texts open with " - ", so each reads as a trailing caption when written after
	/// something else, one per uniform state: civilian, ordinary soldier, officer.
	/// </summary>
	public static string Tut8_L7 			= " - sem uniforme (civil)"; 
	public static string Tut8_L8 			= " - uniforme de um soldado comum"; 
	public static string Tut8_L9 			= " - uniforme do oficial"; 
	/// <summary>
	/// The "\n" followed by five spaces starts an indented second paragraph about officers
	/// questioning a disguised officer.
	/// </summary>
	public static string Tut8_L10 			= "      Até que você use um uniforme, qualquer soldado irá desconfiar se vir você, se você deixá-lo, é claro. O uniforme permite que você ande livre, então você deve pegar um o mais rápido possível. \n     Se você está disfarçado de oficial, outros oficiais podem questionar quem é você, é melhor evitá-los."; 
	public static string Tut8_L11			= "Os agentes da Gestapo conhecem seu rosto. Eles podem ver através do seu disfarce, então mantenha distância."; 
	public static string Tut8_L12 			= "O uniforme não pode estar coberto de sangue, use uma seringa para apagar o soldado.";

	public static string Tut9_L1 			= "      Este é o fim do tutorial.";
	public static string Tut9_L2 			= "     Encontre uma maneira de matar o agente gestapo sem que seu corpo seja descoberto.. Não deixe que o alarme dispare.";
	/// <summary>
	/// Each "\n" plus a run of spaces starts a new indented hint line. The spacing differs between
	/// lines, so each line's indentation comes out slightly different on display.
	/// </summary>
	public static string Tut9_L3 			= "dicas:\n          - Evite agentes da gestapo.\n           - Não deixe que ninguém veja a arma suspeita..\n           -Não aponte a arma para ninguém.\n           - Mantenha sua arma no coldre para sua segurança";
	public static string Tut9_L4 			= "- Boa sorte..";

	/// <summary>
	/// These short praise and instruction texts overlap the Tut entries. Tutorial_PickupWeapon
	/// matches Tut4_L2, Tutorial_EnterTheCover matches Tut7_L4, Tutorial_SelectSyringe matches
	/// Tut8_L4, and Tutorial_3Bottles matches Tut6_L6, but each is assigned independently.
	/// </summary>
	public static string Tutorial_Welcome 	= "Bem vinda.";
	public static string Tutorial_Good 		= "Boa.";
	public static string Tutorial_Magnificent = "Magnífico.";
	public static string Tutorial_Outstanding	= "Excepcional.";
	public static string Tutorial_VeryWell 	= "Muito bem.";
	public static string Tutorial_GoToPoint 	= "Vá ao ponto.";
	public static string Tutorial_PickupWeapon = "Pegue a arma.";
	public static string Tutorial_SelectLuger 	= "Selecione 'Luger'.";
	public static string Tutorial_EnterTheCover= "Use o 'modo coberto'.";
	public static string Tutorial_KillUnteroffizier = "Mate o sargento.";
	public static string Tutorial_QuicklyHide 	= "Rápido! Esconda o corpo antes que ele veja.";
	public static string Tutorial_Dragbody 		= "Arraste o corpo para o ponto.";
	public static string Tutorial_SelectSyringe	= "Selecione a seringa.";
	public static string Tutorial_GetUniform 		= "Pegue o uniforme.";
	public static string Tutorial_BeQuiet 		= "Fique quieto!";
	public static string Tutorial_CoveredInBlood= "Este uniforme está coberto de sangue!";
	public static string Tutorial_GetToNextWaypoint= "Chegue no próximo ponto";
	public static string Tutorial_3Bottles 		= "Atire em todas as 3 garrafas";
	public static string Tutorial_DontLetSee	= "Não deixe ele te ver";
	public static string Tutorial_LookAtTower	= "Olhe para a torre da catedral atrás de você.";

	//Unity Ads 
	public static string Connecting 				= "Conectando ...";
	/// <summary>
	/// The texts from here to YouCanUnlockCheckpoint cover offering an ad, waiting for it, and what
	/// watching it unlocks.
	/// </summary>
	public static string Welcome 					= "Bem vinda!";
	public static string WouldYou 				= "Você gostaria de ver um anúncio em vídeo?";		
	/// <summary>
	/// The Inter-named fields speak of an ad ("anúncio"), while their counterparts speak of a video
	/// ad ("anúncio em vídeo"). Keep each pair consistent when rewording.
	/// </summary>
	public static string WouldYouInter 			= "Você gostaria de ver um anúncio?";		
	public static string Playing 					= "Playing......";
	public static string Thanks 					= "Obrigado";
	public static string Skipped 					= "Você pulou o vídeo, o nível não será desbloqueado.";  
	/// <summary>
	/// The text states the unlock rule: a level is unlocked only when the whole video is watched,
	/// and skipping leaves it locked. Skipped is the matching after-the-fact message.
	/// </summary>
	public static string IfSkipped 				= "Para desbloquear o nível, você deve ver todo o anúncio em vídeo. Se você pular um vídeo, o nível não será desbloqueado.";
	public static string CheckpointUnlocked 		= "Ponto de verificação desbloqueado";
	public static string LevelUnlocked 			= "Nível Desbloqueado";
	public static string VideoComming 			= "Desculpe, o vídeo ainda está carregando";
	public static string InterComming 			= "Desculpe, o anúncio ainda está carregando";
	/// <summary>
	/// The text is wrapped in parentheses, so it reads as an add-on to another message rather than
	/// a sentence of its own.
	/// </summary>
	public static string CheckConnectivity 		= "(Verifique a conexão com a Internet!)";
	public static string YouCanUnlockLevel 		= "Você pode desbloquear este nível se assistir a um anúncio em vídeo";	 
	public static string YouCanUnlockCheckpoint 	= "Você pode desbloquear ponto de verificação se assistir a um anúncio";	 

	//Missions
	//L0
	public static string MissionBriefingL0		= "Olá Claus.\n    Temos um trabalho importante para você no 'Moinstein Chateau'.\n Há uma oportunidade de descobrir a localização de uma fábrica nazista secreta. O mapa de infra-estruturas militares deve estar no cofre do escritório.Destruir essa fábrica seria de grande ajuda na nossa causa e para derrubar Hitler, mas você precisa encontrar uma maneira de entrar neste Chateau primeiro.\n    Os agentes da Gestapo estão presentes na área, não deixe que eles vejam você. Todos esses canalhas devem ser eliminados.\n\nBoa sorte.\n";
	/// <summary>
	/// The L0 objectives are lettered A to D. The letter in the field name is the only link between
	/// an objective and its mission and position.
	/// </summary>
	public static string MissionObjectivesL0A 	= "Adquirir uniforme";
	public static string MissionObjectivesL0B 	= "Eliminar Agente Gestapo";
	public static string MissionObjectivesL0C	= "Entrar no Chateau";
	public static string MissionObjectivesL0D 	= "O alarme não pode ser levantado !!!";

	//L1
	public static string MissionBriefingL1		= "      Temos informações de que o General da SS Erich von Manstein vai ao castelo de Oltau para inspecioná-lo.\nEliminá-lo será de grande ajuda em nossa causa de derrubar Hitler.\nNão o mataremos.Geralmente, o general está no segundo andar e escapará se ficar alarmado.É importante para você ficar quieto.Há também uma oportunidade para adquirir a localização da fábrica nazi secreta.O mapa deve estar no cofre do escritório.\n\n";
	/// <summary>
	/// The L1 objectives ask for the target, the office safe, and its cipher. The safe and the
	/// secret-factory map also appear in the L0 briefing.
	/// </summary>
	public static string MissionObjectivesL1A	= "Matar Erich von Manstein";
	public static string MissionObjectivesL1B 	= "Localize o cofre do escritório";
	public static string MissionObjectivesL1C 	= "Encontre a cifra para o cofre";
	public static string MissionObjectivesL1D	= "Proceder ao porão";
	public static string MissionObjectivesL1E 	= "O alarme não pode disparar";

	//L2
	public static string MissionBriefingL2		= "    Há uma sala de rádio no porão.Sua missão é encontrar o caminho para a sala e descobrir uma combinação do cofre no escritório no andar de cima.\nEu não acho que eles podem reconhecer o seu rosto, mas atirar ou deixar um cadáver deitado no chão irá ativar o alarme.Uma vez que o alarme for ativado, o oficial na sala de rádio irá destruir os documentos, então fique quieto, assim que ele estiver morto, você pode fazer barulho. Também temos informações de que pelo menos um agente da gestapo está presente no porão.Ele vai te reconhecer, então fique escondido dele. Assim que obtivermos o que queremos, volte para o chateau.\n\n";
	public static string MissionObjectivesL2A 	= "Consiga a combinação do cofre";
	public static string MissionObjectivesL2B 	= "Volte para o château";
	public static string MissionObjectivesL2C 	= "Exploda Às portas trancadas"; 
	/// <summary>
	/// This objective holds a single space rather than text, so the L2 set lists five letters with
	/// one visually blank entry.
	/// </summary>
	public static string MissionObjectivesL2D 	= " "; 
	public static string MissionObjectivesL2E 	= "O alarme não pode disparar"; 

	/// <summary>
	/// The messages from here to Escape belong to the L2 basement events: lost documents, an
	/// alarmed radio officer, an officers-only door, a guard's challenge, the officer's death, and
	/// the call to leave.
	/// </summary>
	public static string CodeDestroyed 			= "Os documentos foram destruídos!";
	public static string RadioOfficer 			= "Oficial de rádio foi alarmado!";
	public static string OnlyOficers 			= "Apenas oficiais podem passar por aquela porta.";
	public static string StopStay 				= "Pare, permaneça onde você está!";
	/// <summary>
	/// The text tells the player to get the cipher once the radio officer is dead. This matches the
	/// briefing's rule that noise no longer matters after he dies.
	/// </summary>
	public static string RadioOficerDead 			= "Oficial de rádio está morto. Obter cifra !";
	public static string Escape 					= "Escapar!";
}
