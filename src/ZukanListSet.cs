/*
 * Drives one entry of the hero encyclopedia list and the detail popup it opens. ResetListObj
 * receives a hero index, reads that hero's unlock and seen flags from PlayerPrefs, and shows
 * either the sprite, number and name or a dark silhouette named "????". A tap on an unlocked entry
 * takes the stored index into parallel Japanese or English arrays, passes name, title and
 * description to the sub-window found at Start, plays the popup animation and saves the hero as
 * seen. Awake chooses the language once from the system language.
 */
using UnityEngine;

/// <summary>
/// One instance per list entry; its index, unlock value and tap permission come only from the
/// latest ResetListObj call, and OnClick reads them without checking PlayerPrefs again.
/// </summary>
public class ZukanListSet : MonoBehaviour {

	//キャラのスプライト
	public UISprite spriteObj;
	//キャラのナンバー
	public UILabel numLabel;
	//キャラの名前
	public UILabel numName;
	//新規
	public GameObject newObj;
	//キャラの解説用
	public GameObject popupObj;

	/// <summary>
	/// Set in Start from the object named "heroListSubWIndow"; a tap before Start has run, or with
	/// no such object in the scene, fails on this null reference.
	/// </summary>
	ZukanSubWindow sub;

	/// <summary>
	/// Hero index from the last ResetListObj; it indexes every parallel array and supplies the
	/// two-digit suffix of the sprite name and PlayerPrefs keys.
	/// </summary>
	int charaFlag;
	/// <summary>
	/// Only the unlocked branch of ResetListObj sets this, and nothing here clears it; it starts
	/// false, so taps on locked entries or before any reset are ignored.
	/// </summary>
	bool isOpenOk;
	/// <summary>
	/// Raw saved charaGet value; 0 when the key is missing, and any value above 0 counts as
	/// unlocked.
	/// </summary>
	int isGet;

	/// <summary>
	/// Parallel arrays: position i in every list belongs to the hero with index i, and each list
	/// holds 24 entries. Adding or reordering a hero means changing all lists at the same position,
	/// or names, titles and texts will belong to different heroes.
	/// </summary>
	string[] charaNameList = {
		"アサガオ",
		"ヨルガオ",
		"アジサイ",
		"パンジー",
		"ヒマワリ",
		"バラ",
		"タンポポ",
		"ウメ",
		"ユリ",
		"サクラ",
		"ガブリエル",
		"シャーロット",
		"クレア",
		"モイラ",
		"サディアス",
		"ゾーイ",
		"アレクシス",
		"ローナ",
		"デズモンド",
		"プリシラ",
		"アラン",
		"ヒルダ",
		"ディーン",
		"ジム", 
	};

	/// <summary>
	/// English names, used when isJapanese is false; position i must name the same hero as position
	/// i of the Japanese list.
	/// </summary>
	string[] charaNameListEn = {
		"Morning glory",
		"Moonflower",
		"Hydrangea",
		"Pansy",
		"Sunflower",
		"Rose",
		"Dandelion",
		"Plum",
		"Lily",
		"Sakura",
		"Gabriel",
		"Charlotte",
		"Claire",
		"Moira",
		"Thaddeus",
		"Zoe",
		"Alexis",
		"Lorna",
		"Desmond",
		"Priscilla",
		"Alan",
		"Hilda",
		"Dean",
		"Jim", 
	};
	
	/// <summary>
	/// Titles shown beside the name in the popup only; ResetListObj never reads them, so the list
	/// entry shows just number, sprite and name.
	/// </summary>
	string[] charaCatchList ={
		"花言葉：「愛情」",
		"花言葉：「妖艶」",
		"花言葉：「高慢」",
		"花言葉：「思想」",
		"花言葉：「私の目はあなただけを見つめる」",
		"花言葉：「美」",
		"花言葉：「神のお告げ」",
		"花言葉：「高潔」",
		"花言葉：「威厳」",
		"花言葉：「純潔」",
		"最強の双子",
		"大泥棒",
		"光の",
		"闇の",
		"剛拳",
		"毒を制す者",
		"戦う司教",
		"無限の魔力",
		"全てを奪う者",
		"神に愛されし者",
		"歩く最強装備",
		"人類最強の女",
		"最後の勇者",
		"伝説の凡人",
	};

	/// <summary>
	/// English titles, picked by the same language test as the names.
	/// </summary>
	string[] charaCatchListEn ={
		"Language of flowers:Affection",
		"Language of flowers:Bewitching",
		"Language of flowers:Pride",
		"Language of flowers:Thought",
		"Language of flowers:My eyes stare at you just",
		"Language of flowers:Beauty ",
		"Language of flowers:Revelation of God",
		"Language of flowers:Integrity",
		"Language of flowers:Dignity",
		"Language of flowers:Chastity",
		"Twins of the strongest",
		"Thief",
		"Light",
		"Darkness",
		"Iron Fist",
		"Who wins the poison",
		"The fighting bishop",
		"Magic of the infinite",
		"Deprive all",
		"God loved",
		"Walking Strongest equipment",
		"Woman of the strongest primate",
		"Last hero",
		"Ordinary man of legend",
	};

	/// <summary>
	/// Full descriptions, passed to the sub-window as its text argument.
	/// </summary>
	string[] charaTextList = {
		"おっとりしていて人当たりが良い癒し系、周りには常に眠そうにしていると思われているが実は寝起きだけすごく元気。",
		
		"甘え上手で誰に対しても遠慮なく振舞うタイプ、上級生たちには人気がないが大人たちには人気がある。",
		
		"大雑把な性格で活発な少女、体力には自身があるが勉強はあまり得意ではない。",
		
		"下級生を担当する先生、まじめで教育熱心だが固すぎて冗談が全く通じないのが玉にキズ。",
		
		"誰にでも笑顔で接する優しい少女、と皆に思われているが実は独占欲の固まりで欲しいものは必ず手に入れる性格。",

		"学園の卒業生、生活全てを美の追求に費やすスーパーモデル。彼女に憧れ目標としている生徒は多い。",
		
		"上級生の勉強を担当する先生、かなり長い期間在籍しており学園の生き字引。基本優しいのだが年齢だけは聞いてはいけない。",
		
		"学園の卒業生で現理事長、常に冷静だが怒ると怖い。娘を溺愛しており子離れができない。",
		
		"上級生の運動を担当する先生、猪突猛進タイプの正義バカ。その無尽蔵のスタミナで行われる授業は生徒たちに恐れられている。",
		
		"誰に対しても優しく真面目で成績優秀、でも運動はちょっと苦手。皆に愛されるモデルになるため日々努力している。",
		
		"冷静沈着で物静かな男、無鉄砲な弟に手を焼いている。四天王の一人に目の前で弟を殺され、怒りと共に完膚なきまで叩き潰すが力を使い果たし倒れる。",
		
		"魔族やあくどい商人から財宝を盗み貧しい村に贈る男、魔王討伐には興味がない。伝説の勇者の子孫から道案内を頼まれ渋々付き合う、その後道中で不意打ちを仕掛けた魔族から勇者を庇い倒れる。",

		"光の魔法を極めた魔導士、幼い頃に１０００年生きる師匠に拾われ修行を受けた。勇者の子孫と共に旅をしていたが、突如現れた魔王から仲間を救うため、兄弟子と共に自爆魔法を唱える。",
		
		"闇の魔法を極めた魔導士、兄弟弟子に光の魔導士がおり正反対の性質を持つが仲は良い。突如現れた魔王に対し、兄弟弟子と共に師匠に禁じられていた魔法を使用して魔王を撃退するも力つきる。",
		
		"武器を嫌い自分の拳だけを信じる人類屈指の格闘家。世界一とも称されるが、その度に自分は２番だと答えている。山頂で四天王の１人と素手で戦い死闘の末勝利するが、帰り道の吊り橋で転落死。",
		
		"魔族として生きる魔族と人間のハーフ、暗い過去を持つが人一倍の努力により魔王軍幹部まで上り詰めた。勇者の子孫との対話によって改心、魔王を裏切るがそれを知った魔王により粛正を受ける。",
		
		"自分の正義を妄信する男、彼に歯向かうものは全て悪である。魔王の実力を目の当たりにし恐怖のため人類を裏切り、魔王の城近辺の村を支配し悪政を強いていたが、伝説の勇者の子孫により倒される。",
		
		"以前の魔王封印から生きている年齢不詳の魔導士、弟子の死を知り勇者の子孫を助けるため彼の前に現れた。魔王の城に張り巡らされた結界と自らの魔力を相殺させ、城の防御を無効化して力尽きる。",
		
		"自分の欲しいものは全て力づくで手に入れるという信念を持ち、凶悪な性格から人間界でも恐れられている。秘宝を狙い魔王の城へ入ることに成功したが、最後の四天王と死闘の末相打ちとなり倒れる。",
		
		"格闘に関して天賦の才を持つ、才能に溺れていたところ人生初の敗北を知り、以来負けた相手に弟子入りするためつきまとっている。魔王に一撃を浴びせるが圧倒的な戦力差により一撃で倒れる。",
		
		"世界各地に眠る伝説の武器防具を集め、あらゆる奥義を会得した男。魔王と戦い一時は勝利したと思われたが、真の姿に変身した魔王により装備ごとつぶされる。",
		
		"壮絶な修行により身につけた筋肉の鎧をメイド服で隠している。真の姿の魔王に素手で挑み圧倒するが、弟子志願の若者をかばった隙をつかれ重傷を負う、意識を失っても戦い続けたが力尽き倒れる。",
		
		"最後に魔王を封印した勇者の子孫、代々伝わる伝説の剣と共に世界各地を魔族から解放してきた。壮絶な死闘の末魔王に瀕死の重症を負わせるが、とどめをさす前に力尽きる。",

		"人生の全てを魔王に挑むことに費やした男、数え切れないほどの敗北を重ねながらも挑戦をやめなかった。いつも通り挑戦しに来たところ、すでに瀕死だった魔王から介錯を頼まれ、魔王を倒した後老衰で永眠。",
	};

	/// <summary>
	/// English descriptions at the same positions as the Japanese ones.
	/// </summary>
	string[] charaTextListEn ={
		"It is believed healing bland though and unfussy , and looking sleepy and always around , but, in fact, very healthy . Just lying down and getting up ",
		
		"Type behave feel free to anyone in good graces , not popular in the upperclassman who but . There is popular with adults ",
		
		"Lively girl , there is a strength in itself in a rough character , but studying . Not very good ",
		
		"Teacher in charge of the underclassman , have a fervor for education but a serious flaw . Joke to the ball is not at all through too solid ",
		
		"It is believed to everyone and tender girl , which is in contact with a smile for everyone , but, in fact, what you want in chunks of possessive personality . You get always ",
		
		"Students are targeted longing graduates of the school , the supermodel . Girlfriend spent on the pursuit of beauty and life all the more . ",
		
		"Friendly . Walking dictionary of basic school teacher in charge of the study of older students , we have a fairly long period of time enrolled but . Dont heard only age ",
		
		"Unable Kobanare it has been doting scary . Daughter the current president of a graduate school , it's always calm but angry ",
		
		"Teacher , which is responsible for movement of the older students , tuition is carried out at the inexhaustible stamina of justice fool . Hell-bent type . Feared students ",
		
		"She is studied day and night for performance excellence , but a little weak . Become a model loved by everyone exercise a gently serious to everyone ",
		
		"Killed his brother in front of one of his . Devas that burned hand quiet man , the reckless brother cool and collected , and crush until nothing is left along with the anger . Collapsing run out of power ",
		
		"Brave mingle reluctantly asked the directions man give to the poor village steal the treasure from the blatant and merchants Asmodian , from the descendants of the hero . Legend not interested in Satan subdue , from Asmodian which managed a surprise along the way then . collapsing concealing.",
		
		"It was a journey along with the descendants of . Brave who received training picked up Madoushi it was full of magic of light , the teacher to live in 1000 at an early age , but the party was on the verge of annihilation by the devil that appears suddenly to save , . chanting suicide magic together with senior pupil.",
		
		"With the nature of the opposite Madoushi of light cage Madoushi Unusual magic of darkness , brother disciple , but Zhong good . Against Satan that appeared suddenly , using the magic that had been forbidden to teacher along with fellow disciples . to repel the devil by also use up all of one's energy.",
		
		"The end of the fight mortal combat with bare hands and one of the four heavenly kings in . Summit that also referred to as . Martial artist in the world of humanity leading to believe only the fist of hate their weapons , are the answer himself to be second each time win , but fall death . suspension bridge in the way home.",
		
		"Half human and Asmodian living as Asmodian , with a dark past by its birth , but conversion by interaction with the encounter and his descendants of . Brave that Noboritsume to Satan military leaders by the extra effort , I betray the devil There . subject to enforcement by the demon king who knew it.",
		
		"Is all evil man to blind acceptance justice I , those oppose him . Betrayed humanity for fear witnessing the power of Satan , had been forced to misrule dominates the village of castle near the devil , but the legend . to be brought down by the descendants of the brave.",
		
		"Is allowed to offset the magic of their own and the barrier that has been spread around the castle . Devil that appeared in front of him to help the descendants of brave to know Madoushi of unknown age live from the devil seal of earlier , the death of the disciple , . you use up all of one's energy and to disable the defense of the castle.",
		
		"What you want the I was able to enter the castle aim Beelzebub the . Treasure has the belief that to get harshly all force , feared even in the human world from the evil character , but of mortal combat with the four heavenly kings of the last . the fall becomes the end Aiuchi.",
		
		"Shoot a blow to . Devil you are dogged in order to know the defeat of the first time in my life where I was drowning and has a natural endowment for fighting , talent , taken on as a disciple of the person you lost since , but struck down with a single blow by the overwhelming strength difference. ",
		
		"It seemed to have won the battle and temporary . Devil man who collected the Arms and Armor of the legendary sleeping all over the world , you have mastered every mystery , but . To be crushed equipped each by the demon king was transformed into a true form.",
		
		"Overwhelm challenge with bare hands to Beelzebub figure of . True that hidden maid armor of muscles worn by the fierce training and talent to spare is , serious injury tired for a chance that Kaba~tsu the young apprentice applicants , consciousness . you have continued to fight to lose , but the fall exhaustion.",
		
		"Descendant of the hero who sealed the devil at the end , has been released from the Asmodian all around the world along with the legendary sword handed down from generation to generation . Inflict severe of dying at the end devil of a fierce struggle to the death , but . You use up all of one's energy before it refers to stop.",

		"Did not stop the challenge despite repeated defeat of about man , countless spent that challenge the devil all of the life . Place that came to the challenge as usual , asked the suicide assistant from the demon king was dying already , Satan died . of old age after defeating.",
	};

	/// <summary>
	/// Same indexing as the other lists: entry i belongs to hero i.
	/// </summary>
	string[] charaSonogoList ={
		"復活後自身をモデルに執筆した小説「最短勇者〜三歩で死んだ男〜」が大ヒット、印税で実家の宿屋を立て直す。",
		
		"復活後幼なじみが執筆した小説のヒロインが自分にそっくりだったことを発見、急速に距離が縮まり宿屋の新しい若女将になる。",
		
		"復活後は剣を捨て猛勉強し薬剤師となる、あらゆる毒の治療法を確立するため日夜研究に勤しんでいる。",
		
		"復活後ヒット小説に便乗して執筆した小説「再弱勇者〜最初のボスにやられた男〜」を発表、間違って買う人が続出しそれなりの収入を得る。",
		
		"復活後は戦士顔負けのトレーニングを実施、甲冑を着て踊れるアイドルとして一部熱狂的ファンを得る。",

		"復活後は無事免許を取得し正式な教師となる。自信の経験から攻撃一辺倒の授業を変え、防御魔法の強化を推進している。",
		
		"修羅場をくぐり抜けたせいかすでに先生を含めて学内に敵うものはいないが、復活後本人の希望により学校に復帰。",
		
		"復活後は魔力を完全に失っていたが、そのおかげで魔族に発見される心配もなくなった。村で静かに勇者の帰りを待っている。",
		
		"復活後は他の住人と和解し街の復興に尽力した。その後また山小屋に戻ったが、今は時々来る子供たちの遊び相手を楽しんでいる。",
		
		"復活後は自分の実力不足を認め性格も少し丸くなった、旅の途中で出会った格闘家に弟子入りする。",

		"復活後は魔力のほとんどを失ったため一から体を鍛え直すことになり、弟と共に格闘家に弟子入りする。",
		
		"復活後はトレジャーハンターとなる、見つけた財宝を富豪に売り、そのお金で貧しい人々を助ける生活を続けている。",

		"復活後は兄弟子と共に師匠から独立し、各地で再建を手伝いながら旅をし、魔導士としての修行を続けている。",
		
		"復活後は兄弟弟子と共に師匠から独立し魔導士としての修行を続けながら、密かに自爆魔法の根絶のため封印法を研究している。",

		"復活後は以前同様修行の旅に戻るが、各地の橋の修復作業も行っている。その後道中で双子の弟子を取る。",
		
		"復活後は当てもなく人間界をさまよっていたが、倒れていたところを山小屋に住む大男に救われる。その後異形の姿を見慣れている住人達により温かく迎え入れられる。",
		
		"復活後生きる気力を失い自殺を図ろうとしたところ、新婚旅行中の夫婦に拾われ彼らの経営する宿屋で働くことになる。働くうちに徐々に気力を取り戻し、持ち前の話術で宿屋の成功に貢献する。",

		"復活後は自宅に戻り、次の戦いに備えて魔力を充電するため長い眠りにつく。",
		
		"復活後は魔王の城ごと数々の秘宝を手に入れ、城を拠点に各地の魔族残党から財宝を強奪する生活を送る。",
		
		"復活後は実力不足を知り一人で武者修行の旅に出る、自分に納得できた時再び師匠に挑もうと決意している。",
		
		"復活後は道具や技に溺れていた自分を反省し丸腰で戦う訓練に没頭する、元々凝り性な性格が功を奏し、数年後丸腰で武闘大会に出場し優勝する彼の姿があった。",
		
		"復活後は元の修行生活に戻る、人生初の敗北はそれまでの目標を上方修正させることになり良い方に作用した。数年後自分のライバルを育てるため一人だけ正式な弟子を取る。",
		
		"復活後は故郷に帰る旅に出る、魔王を倒すことはなかったが彼が道中で培ってきた名声は衰えることはなく各地で熱烈な歓迎を受けた。そしてついに生まれ故郷に辿り着き恋人との再会を果たす。",

		"復活後僅かな余生を静かに過ごした。死後天界に召喚され、後に次の勇者復活係に任命されるのだが、それはまた別のお話。",

	};

	/// <summary>
	/// English counterparts at the same positions.
	/// </summary>
	string[] charaSonogoListEn = {
		"[Shortest brave Man - who died in a three-step -] novel that was written to model the revival after themselves rebuild the inn home of huge hit, in royalties. ",

		"I discovered that the heroine of the novel revival after childhood friend was written was a very similar to their own. That will become the new young proprietress of the inn distance is shortened rapidly",

		"The. You are Isoshin to study day and night to establish the pharmacist was hard study discard the sword, a cure for every poison resurrection after",

		"Announced the [man-that was done to the boss of re-weak hero -] first novel that was written by piggybacking on resurrection after hit novel, make a decent amount of money people who buy it in a wrong one after another. ",

		"The training of the warrior-looking,. To obtain some fanatic as idol dance wearing armor resurrection after",

		"To change the class of attack from the experience of complete devotion. Confidence is an authoritative teacher to get the safety license, and is promoting the strengthening of defense magic resurrection after",

		"There is no one to U enemy on campus, including the teacher already probably because you went through hell, but return. To school upon request of resurrection after himself",

		"I had completely lost the magical resurrection later,. You are waiting for the return of the hero quietly. Village of worry to be found in Asmodian thanks to that is also no longer",

		"Was instrumental in the reconstruction of the village and the villagers settled after resurrection. Returning to the lodge also after that,. You enjoyed playing with the children sometimes come now",

		"Personality rounded little admitted of his lack of ability,. To be apprenticed to a martial artist I met in the middle of the journey after the resurrection",

		"The. You will be re train your body from scratch because it has lost most of magical power, to be apprenticed to fighter along with his brother after the resurrection",

		"To sell the millionaire treasure hunter, treasure you've found, is continuing to life to help the poor people with the money after the resurrection",

		"You independent of the teacher along with the senior pupil, and to travel while helping the reconstruction in each place, and has continued his training as Madoushi resurrection after",

		"The. While continuing his training as Madoushi independent of the teacher along with the brother disciple, you have studied the seal method for the eradication of suicide magic secretly resurrection after",

		"Return to the journey of the same training earlier after the resurrection, are also carried out repair work of the bridge around the country.. To take the disciple of twins along the way then",

		"I was wandering the human world aimlessly resurrection later, will be saved to the big man to live in hut the place where it had fallen.., Which is warmly welcomed by the villagers who are used to seeing the appearance of variant Then ",

		"As a result of attempted to commit suicide and lose energy to live revival after going to be working in the inn run by their picked up by a couple of honeymoon. Regained energy slowly while you work, the success of the inn in the narrative inherent . to contribute ",

		"Sticking to long sleep to return to the home after the resurrection, to charge the magic in preparation for next fight",

		"Live. You got a treasure of each castle numerous of Satan, to snatch the treasure from Asmodian remnants around the country based in the castle after the resurrection",

		"The. You have decided to go on a journey of warrior training alone to know the skills shortage, and trying to challenge the teacher again when we were able to convince their own resurrection after",

		"There was a figure of him to immerse yourself in training to fight in unarmed and reflect on their own that was drowning in technique and tools, personality originally finicky paid off, win participated in the Battle tournament a few years later unarmed is resurrection after . ",

		"One person only take a formal disciple to bring up a rival of his own. Few years later that is applied to a person who may become a thing to be revised upward goals until it returns to training former life, the defeat of life's first resurrection after. ",

		"Lover and we pick her hometown and eventually. Received a warm reception in many places did not get the show on the road to go home and beat the Devil revival after the never fame that he has cultivated along the way declines . to fulfill the reunion ",

		"I spent quietly revival after a slight rest of his life. Summoned to heaven after death, he being appointed a brave revival clerk after next, but talk. Different it also",

	};



	//細かい情報用の変数
	bool isJapanese = true;

	// Use this for initialization
	void Awake () {
		//言語判定変数
		if("Japanese" != Application.systemLanguage.ToString()){
			// Compares the enum's name, so only SystemLanguage.Japanese keeps the Japanese lists;
			// every other value, Unknown included, switches all text to English. Awake runs during
			// Instantiate when the instantiated entry is active, so in that case the choice is
			// made before ResetListObj is sent to it.
			isJapanese = false;
		}
	}

	// Use this for initialization
	void Start () {
		//ポップアップのゲームオブジェクト
		popupObj = GameObject.Find("heroListSubWIndow");
		//サブウインドウのスクリプトの取得用
		sub = popupObj.GetComponent<ZukanSubWindow>();
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Called through SendMessage by the list builder with the hero index, right after each entry
	/// is instantiated. flag must be within 0..23 whenever the hero is unlocked, because the name
	/// arrays are indexed with it; for a locked hero only the sprite name, number label and object
	/// name use it.
	/// </summary>
	public void ResetListObj(int flag){
		charaFlag = flag;
		// Keys use a two-digit index, so flag 3 reads "charaGet03" and flag 12 reads "charaGet12";
		// a missing key gives 0, meaning locked.
		isGet = PlayerPrefs.GetInt("charaGet" + flag.ToString("00"),0);
		//スプライトの変更 画像ファイル名:chara00.png
		//UIアトラスのEntryの名前
		spriteObj.spriteName = "chara"+ flag.ToString("00");
		// With flag 7 the atlas entry is "chara07"; the widget takes that entry's size here, and
		// the fixed 0.3 scale set next shrinks every entry by the same factor.
		spriteObj.MakePixelPerfect();
		//オブジェクトのスケール
		spriteObj.gameObject.transform.localScale = new Vector3(0.3f,0.3f,1.0f);
		// Any positive saved value unlocks the name and the tap; the sprite color is left
		// unchanged in this branch.
		if(isGet > 0){
			//名前
			if(true == isJapanese){
				// The index must be within the 24-entry arrays; a larger flag for an unlocked hero
				// throws IndexOutOfRangeException.
				numName.text = charaNameList[flag];
			}else{
				numName.text = charaNameListEn[flag];
			}
			//タップ可能
			isOpenOk = true;
			// A 1 here means the popup for this hero has already been opened, since OnClick writes
			// it; the new badge is then hidden, otherwise it keeps the state it had on the
			// instantiated prefab.
			if(PlayerPrefs.GetInt("charaGetNew" + flag.ToString("00"),0) == 1){
				newObj.SetActive(false);
			}
		}else{
			//名前変更
			spriteObj.color = new Color(0.0f,0.0f,0.0f,0.5f);
			// Locked heroes keep their own sprite, tinted black at half alpha so only the outline
			// shows, and get "????" instead of a name; isOpenOk stays as it was, false on a fresh
			// entry.
			numName.text = "????";
			// Locked heroes never show the new badge, whatever charaGetNew holds.
			newObj.SetActive(false);
		}
		//No.変更
		numLabel.text = (flag + 1).ToString("00");
		//名前
		this.gameObject.name = flag.ToString("00");
	}

	/// <summary>
	/// Tap message handler; it reads charaFlag from ResetListObj and sub and popupObj from Start,
	/// so both must have run first.
	/// </summary>
	void OnClick(){
		// Entries that are locked or were never reset do nothing on tap.
		if(isOpenOk){
			//スプライトのファイル名
			string spriteName = "chara"+ charaFlag.ToString("00");
			// All three are assigned in both branches below, which the compiler requires before
			// they are passed to Reset.
			string name;
			string catchName;
			string text;
			// Same language choice as the list entry, so the popup text matches the name already
			// shown there.
			if(true == isJapanese){
				// charaFlag picks the same hero in name, title and description, e.g. 0 gives the
				// first entry of each list.
				name = charaNameList[charaFlag];
				catchName = charaCatchList[charaFlag];
				text = charaTextList[charaFlag];
			}else{
				// Same index into the English arrays; the three must stay aligned with the
				// Japanese ones.
				name = charaNameListEn[charaFlag];
				catchName = charaCatchListEn[charaFlag];
				text = charaTextListEn[charaFlag];
			}
			//サブウインドウのスプライトの変更
			sub.Reset(spriteName,name,catchName,text);
			//サブウインドウのアニメ実行
			popupObj.animation.Play();
			//新規取得をなくす
			PlayerPrefs.SetInt("charaGetNew" + charaFlag.ToString("00"),1);
			// Hidden at once so the badge disappears without rebuilding the list; the saved flag
			// keeps it hidden on later ResetListObj calls and makes the stats screen show this
			// hero.
			newObj.SetActive(false);
		}
	}
}
