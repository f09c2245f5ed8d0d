/// <summary>
/// Runs the tutorial level: each frame it spawns formula characters up to a limit, animates a
/// pop-in banner while any bonus event flag is set, and refreshes completedFormulaArray from the
/// active formula component. Clicks arrive through OnClickCharVar, which forwards the character to
/// the component for the current formulaNumber, updates the combo through CheckCombo, and records a
/// cleared formula once that component's total reaches 0. The four Activate coroutines each set a
/// bonus flag and banner texture for 10 seconds, and Update shows the banner while a flag is set.
/// Win passes combo, points and teacher stats to PointAddUp before loading scene 4. Awake must run
/// before Update, clicks or Win, since they use the object links it looks up by name.
/// </summary>
[System.Serializable]
public class tutLvlMngr : UnityEngine.MonoBehaviour {
    public int formulaNumber = 0;
    /// <summary>
    /// Holds, per slot, the formula number that was cleared. Awake sizes it to totalFormula (3),
    /// and slots are written at formulaCompleted - 1 after wrapping by NormalizeIndex.
    /// </summary>
    private int[] clearedFormulaNum;
    private int totalFormula = 3;

	public int charAmount = 0;
	
	public UnityScript.Lang.Array completedFormulaArray = new UnityScript.Lang.Array();

	public bool pointBonusEvent = false;
	public bool waterfallEvent = false;
	public bool pneumaRecoveryEvent = false;
	public bool passionEvent = false;

	public bool bonusEvent = false;

	public tutFormula formulaChar;

	public tutSp formulaSPBonus;
	public tutHp formulaHPBonus;

	public UnityEngine.GameObject pointBonusPlan;

    private UnityEngine.GameObject formulaLink;

    private UnityEngine.GameObject teacherLink;

    private UnityEngine.GameObject pointAddUpLink;	//pointAddUpを使うとき

	public UnityEngine.Texture2D pointBonusTexture;
	public UnityEngine.Texture2D waterfallTexture;
	public UnityEngine.Texture2D pneumaRecoveryTexture;
	public UnityEngine.Texture2D passionTexture;

	/// <summary>
	/// Frame counter that sets the spawn rate. Update increments it before testing it and sets it
	/// back to 0 once it passes 100.
	/// </summary>
	public int countFrame = 0;

	/// <summary>
	/// Spawning stops while charAmount is at or above this value. ActiveWaterfall sets it to 25
	/// while its event runs.
	/// </summary>
	public int charAmountLimit = 10;

	public int formulaRequired = 1;

	public int formulaCompleted = 0;

	/// <summary>
	/// Last total read from the active formula component. CheckCombo compares the current total
	/// with it to tell whether a click changed the total.
	/// </summary>
	public int preTotal = 0;

    public int timeLimit = 300;

 	public int combo = 0;

 	public int bonusCombo = 0;

	public int points = 0;

	public int bonusBar = 1;

	public int maxBonus = 1000;

	public bool instantiateSwitch = true;

	public int controlSpeed = 1;

	public int odds;

	/// <summary>
	/// Multiplies every AddPoint award. ActivatePointBonus sets it to 2 for 10 seconds, then back
	/// to 1.
	/// </summary>
	public int pointBonus = 1;		//formulaに書かれている通常の値段x2fiverから

	public int maxCombo = 0;

	/// <summary>
	/// Counts the banner's growth steps: it rises to 10 while the banner enlarges, then falls back
	/// to 0 while it shrinks. popEnlarged marks that the shrink phase has begun.
	/// </summary>
	public int popEffectCount = 0;
	public bool popEffect = true;
	public bool popEnlarged = false;

	public void  Awake (){
		// Looked up by name once here and reused by the click, combo, GUI and Win methods.
		formulaLink = UnityEngine.GameObject.Find("formulaManager");
		teacherLink = UnityEngine.GameObject.Find("teacher");
		pointAddUpLink = UnityEngine.GameObject.Find("pointAddUp");

		//カードがクリアされたかどうかの判定
		clearedFormulaNum = new int[totalFormula];
		for (int i = 0; i < clearedFormulaNum.Length; i++) {
			clearedFormulaNum[i] = 0;
		}
	}

	public void  Win (){
		//画面遷移
		pointAddUpLink.GetComponent(typeof(PointAddUp)).SendMessage("sendCombo", maxCombo);
		pointAddUpLink.GetComponent(typeof(PointAddUp)).SendMessage("sendPoints", points);
		pointAddUpLink.GetComponent(typeof(PointAddUp)).SendMessage("sendDig", ((tutTeacher)teacherLink.GetComponent(typeof(tutTeacher))).hitPoints);
		pointAddUpLink.GetComponent(typeof(PointAddUp)).SendMessage("sendTime", ((tutTeacher)teacherLink.GetComponent(typeof(tutTeacher))).time);
		pointAddUpLink.GetComponent(typeof(PointAddUp)).SendMessage("sendMaxDig", ((tutTeacher)teacherLink.GetComponent(typeof(tutTeacher))).maximumHitPoints);
		UnityEngine.Application.LoadLevel(4);
	}

 	public void  Update (){

	    countFrame = (countFrame + 1);	//FPSごとにカウントするよう

		// A formulaNumber of 0 means no formula is active. This makes formula 4 current again, the
		// next frame after each completion.
		if (formulaNumber == 0) {
			formulaNumber = 4;
			UnityEngine.Debug.Log("formula decided!");
		}

		//maximumChar10を表してる
		if (charAmount < charAmountLimit && countFrame % 10 == 0 && instantiateSwitch && controlSpeed == 1) {
			UnityEngine.Object.Instantiate(formulaChar);		//patternは連続するので注意!

			charAmount = charAmount + 1;
		}

		//ボーナスイベントが起こった場合のセットアップ
		if (pointBonusEvent || waterfallEvent || pneumaRecoveryEvent || passionEvent) {
			bonusEvent = true;

		    pointBonusPlan.renderer.enabled = true;

			// Growth phase: for 10 frames each axis grows by 0.05, adding 0.5 per axis in total.
			if (popEffectCount < 10 && !popEnlarged) {
				{
					var localScale = pointBonusPlan.transform.localScale;
					localScale.x += 0.05f;
					pointBonusPlan.transform.localScale = localScale;
				} //各、スケール量を変更すればエフェクトが変更できる!

				{
					var localScale = pointBonusPlan.transform.localScale;
					localScale.y += 0.05f;
					pointBonusPlan.transform.localScale = localScale;
				}

				{
					var localScale = pointBonusPlan.transform.localScale;
					localScale.z += 0.05f;
					pointBonusPlan.transform.localScale = localScale;
				}

				popEffectCount = popEffectCount + 1;
			}
			else if( popEffectCount > 0 ){
				popEnlarged = true;

				{
					var localScale = pointBonusPlan.transform.localScale;
					localScale.x -= 0.05f;
					pointBonusPlan.transform.localScale = localScale;
				}

				{
					var localScale = pointBonusPlan.transform.localScale;
					localScale.y -= 0.05f;
					pointBonusPlan.transform.localScale = localScale;
				}

				{
					var localScale = pointBonusPlan.transform.localScale;
					localScale.z -= 0.05f;
					pointBonusPlan.transform.localScale = localScale;
				}

				popEffectCount = popEffectCount - 1;
				if( popEffectCount == 0 )
				popEffect = false;
			}
		} else {
			// With no event flag set, the banner is hidden but its scale and counters are left
			// unchanged.
			bonusEvent = false;
			pointBonusPlan.renderer.enabled = false;
		}


		if (countFrame > 100) countFrame = 0;

		// Runs every frame so completedFormulaArray follows the active formula component.
		SetUpGUIFormula(formulaNumber);
	}

	public int  GetFormulaNumber (){
		return formulaNumber;
	}

	/// <summary>
	/// Called when a spawned character goes away. It frees room under charAmountLimit so Update can
	/// spawn again.
	/// </summary>
	public void  ReduceCharAmount (){
		charAmount = (charAmount - 1);
	}

	public bool  checkClearedFormulaNum ( int fmlrNum  ){
		bool found = false;

		// Returns true when any slot of clearedFormulaNum equals fmlrNum; once found is true the
		// remaining slots are still scanned but cannot change it. Slots start at 0, so a query for
		// 0 is true until every slot has been overwritten.
		for (int i = 0; i < totalFormula; i++) if (clearedFormulaNum[i] == fmlrNum && !found) found =  true ;
		return found;
	}

	/// <summary>
	/// Counts a click as part of a combo only if the component's total differs from preTotal. An
	/// unchanged total resets both combo and bonusCombo. For example, totals 8, 6, 6 give combo 1,
	/// then 2, then 0.
	/// </summary>
	public void  CheckCombo ( int formulaNumber  ){
		switch( formulaNumber ){
		case 1:
			if(!(((FormulaInfo1)(formulaLink.GetComponent(typeof(FormulaInfo1)))).total == preTotal)){

				preTotal = ((FormulaInfo1)(formulaLink.GetComponent(typeof(FormulaInfo1)))).total;

				combo += 1;

				bonusCombo += 1;
			}
			else{
				combo = 0; //コンボをリセット


				bonusCombo = 0;
			}
			break;
		case 2:
			if(!(((FormulaInfo2)(formulaLink.GetComponent(typeof(FormulaInfo2)))).total == preTotal)){

				preTotal = ((FormulaInfo2)(formulaLink.GetComponent(typeof(FormulaInfo2)))).total;
				combo += 1;
				bonusCombo += 1;
			}
			else{
				combo = 0; //コンボをリセット


				bonusCombo = 0;
			}
			break;
		case 3:
			if(!(((FormulaInfo3)(formulaLink.GetComponent(typeof(FormulaInfo3)))).total == preTotal)){
				preTotal = ((FormulaInfo3)(formulaLink.GetComponent(typeof(FormulaInfo3)))).total;
				combo += 1;
				bonusCombo += 1;
			}
			else{
				combo = 0; //コンボをリセット


				bonusCombo = 0;
			}
			break;
		case 4:
			if (!(((tutFormulaInfo)(formulaLink.GetComponent(typeof(tutFormulaInfo)))).total == preTotal)){
				preTotal = ((tutFormulaInfo)(formulaLink.GetComponent(typeof(tutFormulaInfo)))).total;
				combo += 1;
				bonusCombo += 1;
				// maxCombo, which Win reports, is raised only in this case.
				if (combo > maxCombo) maxCombo =  combo ;
			}
			else{
				combo = 0; //コンボをリセット


				bonusCombo = 0;
			}
			break;
		}
	}

	/// <summary>
	/// Maps -1 to the last slot. For example, with formulaCompleted 0 the write goes to index -1 +
	/// 3 = 2, and with formulaCompleted 1 it goes to index 0.
	/// </summary>
	private int  NormalizeIndex ( int index  ){
		return index < 0 ? index + clearedFormulaNum.Length : index;
	}

	/// <summary>
	/// Handles a clicked character. Bonus characters first trigger the teacher's AddSP or
	/// AddDignity, then every character is passed to the current formula's comparison method.
	/// </summary>
	public void  OnClickCharVar ( string charVar  ){
		switch( charVar ){
		case "formula_HP":
		case "formula_SP":
			switch( charVar ){
			case "formula_SP":
				{
				//SPを上げる処理!
				teacherLink.GetComponent(typeof(tutTeacher)).SendMessage("AddSP");
				break;
				}
				case "formula_HP":
				//点数を上げる処理!
				teacherLink.GetComponent(typeof(tutTeacher)).SendMessage("AddDignity");
				break;
			}
			break;
		}
		switch (formulaNumber) {
			case 1:
				formulaLink.GetComponent(typeof(FormulaInfo1)).SendMessage("FormulaComparison1", charVar);
				// Bonus characters never change the combo, so picking one neither extends nor
				// breaks it.
				if (charVar != "formula_HP" && charVar != "formula_SP") CheckCombo (formulaNumber);

				if (((FormulaInfo1)(formulaLink.GetComponent(typeof(FormulaInfo1)))).total == 0) {
					// A total of 0 means the formula is finished. The slot is recorded, the shown
					// array is cleared, the completion is counted, and formulaNumber goes to 0 so
					// Update picks the next formula.
					clearedFormulaNum[NormalizeIndex(formulaCompleted - 1)] = formulaNumber;
					completedFormulaArray.Clear();

					formulaCompleted = (formulaCompleted + 1);
					formulaNumber = 0;
				}
				break;
			case 2:
				formulaLink.GetComponent(typeof(FormulaInfo2)).SendMessage("FormulaComparison2", charVar);
				if (charVar != "formula_HP" && charVar != "formula_SP") CheckCombo (formulaNumber);

				if (((FormulaInfo2)(formulaLink.GetComponent(typeof(FormulaInfo2)))).total == 0) {
					clearedFormulaNum[NormalizeIndex(formulaCompleted - 1)] = formulaNumber;
					completedFormulaArray.Clear();

					formulaCompleted = (formulaCompleted + 1);
					formulaNumber = 0;
				}
				break;
			case 3:
				formulaLink.GetComponent(typeof(FormulaInfo3)).SendMessage("FormulaComparison3", charVar);
				if (charVar != "formula_HP" && charVar != "formula_SP") CheckCombo (formulaNumber);

				if (((FormulaInfo3)(formulaLink.GetComponent(typeof(FormulaInfo3)))).total == 0) {
					clearedFormulaNum[NormalizeIndex(formulaCompleted - 1)] = formulaNumber;
					completedFormulaArray.Clear();

					formulaCompleted = (formulaCompleted + 1);
					formulaNumber = 0;
				}
				break;
			case 4:
				formulaLink.GetComponent(typeof(tutFormulaInfo)).SendMessage("tutFormulaComparison", charVar);
				if (charVar != "formula_HP" && charVar != "formula_SP") CheckCombo (formulaNumber);

				// total stays 0 once the formula is done, so only the required number of
				// completions is counted; later clicks would index past clearedFormulaNum.
				if (((tutFormulaInfo)(formulaLink.GetComponent(typeof(tutFormulaInfo)))).total == 0 && formulaCompleted < formulaRequired) {
					clearedFormulaNum[NormalizeIndex(formulaCompleted - 1)] = formulaNumber;
					completedFormulaArray.Clear();

					formulaCompleted = (formulaCompleted + 1);
					// Setting formulaNumber to 0 makes the next Update pick formula 4 again; it
					// stays completed.
					formulaNumber = 0;
				}
				break;
		}
	}

	/// <summary>
	/// Copies the completed-characters array of the formula component that matches formulaNum. Any
	/// other number leaves completedFormulaArray unchanged.
	/// </summary>
	public void  SetUpGUIFormula ( int formulaNum  ){
		switch (formulaNum) {
			case 1:
				completedFormulaArray = ((FormulaInfo1)(formulaLink.GetComponent(typeof(FormulaInfo1)))).formulaArrayCompleted;
				break;
			case 2:
				completedFormulaArray = ((FormulaInfo2)(formulaLink.GetComponent(typeof(FormulaInfo2)))).formulaArrayCompleted;
				break;
			case 3:
				completedFormulaArray = ((FormulaInfo3)(formulaLink.GetComponent(typeof(FormulaInfo3)))).formulaArrayCompleted;
				break;
			case 4:
				completedFormulaArray = ((tutFormulaInfo)(formulaLink.GetComponent(typeof(tutFormulaInfo)))).formulaArrayCompleted;
				break;
		}
	}

	public UnityScript.Lang.Array  GetFormulaArray (){
		return completedFormulaArray;
	}

	public int  ReturnControlSpeed (){
		return controlSpeed;
	}

	public int  ReturnFrameCount (){
		return countFrame;
	}

	/// <summary>
	/// Each Activate method is a coroutine. It sets its event flag and banner texture, restarts the
	/// pop animation, waits 10 seconds, then clears the teacher's onFire and its own flag.
	/// </summary>
	public  System.Collections.IEnumerator  ActivatePointBonus (){
		popEffect = true;
		popEnlarged = false;
		pointBonusEvent = true;
		pointBonusPlan.renderer.material.mainTexture = pointBonusTexture;
		pointBonus = 2;
		yield return new UnityEngine.WaitForSeconds(10f);
		((tutTeacher)UnityEngine.GameObject.Find("teacher").GetComponent(typeof(tutTeacher))).onFire = false;
		pointBonusEvent = false;
		pointBonus = 1;
	}

	public  System.Collections.IEnumerator  ActiveWaterfall (){
		popEffect = true;
		popEnlarged = false;
		waterfallEvent = true;
		pointBonusPlan.renderer.material.mainTexture = waterfallTexture;
		// A higher limit lets Update keep more characters on screen at once during the event.
		charAmountLimit = 25;

		yield return new UnityEngine.WaitForSeconds(10f);
		((tutTeacher)UnityEngine.GameObject.Find("teacher").GetComponent(typeof(tutTeacher))).onFire = false;
		charAmountLimit = 0;
		waterfallEvent = false;
	}

	public  System.Collections.IEnumerator  ActivatePneumaRecovery (){
		popEffect = true;
		popEnlarged = false;
		pneumaRecoveryEvent = true;
		pointBonusPlan.renderer.material.mainTexture = pneumaRecoveryTexture;

		// Spawns a single bonus character when the event starts, not one per frame.
		UnityEngine.Object.Instantiate(formulaSPBonus);

		yield return new UnityEngine.WaitForSeconds(10f);
		((tutTeacher)UnityEngine.GameObject.Find("teacher").GetComponent(typeof(tutTeacher))).onFire = false;
		pneumaRecoveryEvent = false;
	}

		public  System.Collections.IEnumerator  ActivatePassion (){
		popEffect = true;
		popEnlarged = false;
		passionEvent = true;
		pointBonusPlan.renderer.material.mainTexture = passionTexture;
		
		UnityEngine.Object.Instantiate(formulaHPBonus);

		yield return new UnityEngine.WaitForSeconds(10f);
		((tutTeacher)UnityEngine.GameObject.Find("teacher").GetComponent(typeof(tutTeacher))).onFire = false;
		passionEvent = false;
	}

	/// <summary>
	/// Awards 100 per click times the combo length and pointBonus. For example, combo 3 with
	/// pointBonus 2 gives 600, and with no combo a click gives 100 × pointBonus.
	/// </summary>
	public void  AddPoint (){

		if (combo != 0){
			points += (100 * combo) * pointBonus;
			// bonusBar grows by 10 for each combo step after the first. For example, bonusCombo 3
			// adds 20, and bonusCombo 1 adds nothing.
			bonusBar += 10 * (bonusCombo - 1);
		}else points += 100 * pointBonus;
	}
}
