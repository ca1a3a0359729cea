/*
 * Holds fixed rules of play as static members: level formulas for card limits and skill use
 * counts, color bands, a weighted skill-card draw, and nine prebuilt battle-action cards. The
 * static constructor runs once, before any member is used. It first fills a 100-slot table with
 * action kinds in proportion to the rate fields. It then builds each action card with its name,
 * factors, effects, image and sounds. GetActionWid hands out those same card instances by kind,
 * and the runtime makes sure the constructor has finished before any of them can be read.
 */
using System;
using CWIDatas;

namespace EVNEVIO
{
    /// <summary>
    /// ゲームプレイ中の固定データを定義したクラス
    /// </summary>
    public static class GameParam
    {
        #region static

        /// <summary>
        /// Size of actionCardTable; the static constructor requires the six rate fields below to
        /// add up to exactly this number.
        /// </summary>
        private readonly static int ActionCardSum = 100;

        /// <summary>
        /// Relative weight of each kind in actionCardTable, counted in slots out of ActionCardSum:
        /// 40 + 15 + 15 + 15 + 10 + 5 = 100, so each value also reads as a percentage.
        /// </summary>
        private readonly static int rateAtack = 40;
        private readonly static int rateBigAtack = 15;
        private readonly static int rateEvate = 15;
        private readonly static int rateGuard = 15;
        private readonly static int rateFeint = 10;
        private readonly static int rateSlash = 5;

        /// <summary>
        /// Static field initializers run in textual order, so ActionCardSum already holds 100 here;
        /// declaring this line above ActionCardSum would create a zero-length array and make the
        /// constructor's filling loops throw.
        /// </summary>
        private readonly static BattleCardKind[] actionCardTable = new BattleCardKind[ActionCardSum];

        /// <summary>
        /// 戦闘時に配布されるカードの種類
        /// </summary>
        public enum BattleCardKind : byte
        {
            /// <summary>
            /// Backed by byte, with values counting up from 0 in this order, so 手札交換 is also the
            /// default value of any BattleCardKind slot that is never written.
            /// </summary>
            手札交換, 攻撃, 渾身の一撃, 会心の一撃, フェイント, 防御, 見切り, 混乱, 逃走, 技能カード
        }

        /// <summary>
        ///  最大カード枚数等[その他、戦闘カード数]を取得
        /// </summary>
        /// <param name="level">LvやCardLv</param>
        /// <param name="type">カードの種別</param>
        /// <returns></returns>
        public static int GetMaxCardCount(uint level, WidIDtype type)
        {
            // Skills and items gain one slot every two levels on a base of 2: level 5 gives
            // ceil(2.5) + 2 = 5, and level 0 gives 2. Summons gain one every four levels with a
            // two-level head start: level 5 gives ceil(7 / 4) = 2, and level 0 gives ceil(0.5) =
            // 1. Any other type allows no cards.
            switch (type)
            {
                case WidIDtype.スキル:
                case WidIDtype.アイテム:
                    return (int)(Math.Ceiling((double)level / 2d) + 2);
                case WidIDtype.召喚獣:
                    return (int)(Math.Ceiling((double)(level + 2)/ 4d));
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 技能カードに関する最大使用回数を取得する
        /// </summary>
        /// <param name="charaLevel"></param>
        /// <param name="cardLevel"></param>
        /// <returns></returns>
        public static uint GetMaxSkillUseCount(uint charaLevel, uint cardLevel) {
            // The subtraction is done in uint, so a card level above the character level wraps
            // around; casting back to int in the default unchecked context restores the negative
            // gap, e.g. character 3 and card 5 give -2 and a result of 2.
            int subLv = (int)(charaLevel - cardLevel);
            // Gap-to-count table: +3 or more gives 9, +2 gives 8, +1 gives 7, equal levels give 5,
            // -1 gives 3, -2 gives 2 and anything lower gives 1, so the result is never zero.
            if (subLv >= 3) {
                return 9;
            } else if (subLv == 2) {
                return 8;
            } else if (subLv == 1) {
                return 7;
            } else if (subLv == 0) {
                return 5;
            } else if (subLv == -1) {
                return 3;
            } else if (subLv == -2) {
                return 2;
            } else {
                return 1;
            }
        }

        /// <summary>
        /// 制限を緩和した使用可能カードレベルの上限を取得する
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public static uint GetOverLevelSkillLimit(uint level)
        {
            // The relaxed limit sits four levels above the given level, e.g. level 6 may use cards
            // up to level 10.
            return level + 4;
        }

        public static int GetBattleCardCount(uint level)
        {
            // One extra card every two levels on a base of four: level 5 gives ceil(2.5) + 4 = 7,
            // and level 0 gives 4.
            return (int)Math.Ceiling((double)level / 2d) + 4;
        }

        public static int GetCardFacterColor(CharacterData cd, 身体的要素 body, 精神的要素 mind) {
            // Same banding as the four-argument overload, with a bless bonus of 0.
            return GetCardFacterColor(cd, body, mind, 0);
        }

        public static int GetCardFacterColor(CharacterData cd, 身体的要素 body, 精神的要素 mind, int bless)
        {
            // Util3.GetCharacterPower computes the character's power for the chosen body and mind
            // factors plus bless; only the banding below is defined here.
            int power = Util3.GetCharacterPower(cd, body, mind, bless);

            // Bands: below 3 is 0, 3 to 8 is 1, 9 to 14 is 2, 15 to 19 is 3, and 20 or more is 4;
            // for example a power of 10 gives 2, and negative powers land in band 0.
            if (power < 3)
            {
                return 0;
            }
            else if (power < 9)
            {
                return 1;
            }
            else if (power < 15)
            {
                return 2;
            }
            else if (power < 20)
            {
                return 3;
            }
            else
            {
                return 4;
            }
        }

        public static int GetSkillRemainColor(uint current, uint max)
        {
            // Five bands from full to empty. The half-way test divides in double, so with max 5
            // the limit is 2.5 and a current of 3 already gives 3. With max 9, current 9 gives 4,
            // 5 to 8 give 3, 2 to 4 give 2, 1 gives 1 and 0 gives 0. A max of 0 always yields 4,
            // because any current is at least 0.
            if (current >= max)
            {
                return 4;
            }
            else if (current > max / 2d)
            {
                return 3;
            }
            else if (current > 1)
            {
                return 2;
            }
            else if (current == 1)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }





        /// <summary>
        /// 使用回数を参照して重みづけ抽選する　回数無しの場合nullが返される
        /// </summary>
        /// <param name="chara"></param>
        /// <returns></returns>
        private static CWIDatas.WidCard SelectSkillCard(CharacterData chara)
        {
            // The first pass sums the remaining uses of every skill card; that sum is the size of
            // the lottery, so each remaining use counts as one ticket.
            uint total = 0;
            foreach (CWIDatas.WidCard card in chara.Skills)
            {
                total += card.SkillRemainUseCount;
            }

            // If no card has uses left, including when the skill list is empty, nothing can be
            // drawn.
            if (total == 0)
            {
                return null;
            }

            // The roll is read as a ticket number counted from 0 against the running totals below.
            int select = DiceRoll.RandomInt((int)total);

            total = 0;
            // The second pass walks the same cards in the same order with a running total, and the
            // first card whose total passes the ticket wins. With counts 2, 0 and 3, tickets 0 and
            // 1 pick the first card and tickets 2 to 4 pick the third. A card with 0 uses never
            // raises the total, so it is never picked.
            foreach (CWIDatas.WidCard card in chara.Skills)
            {
                total += card.SkillRemainUseCount;
                if (select < (int)total)
                {
                    // Drawing spends one use of the chosen card, so repeated draws shift the odds,
                    // and a card drops out of the lottery once its count reaches 0.
                    card.SkillRemainUseCount--;
                    return card;
                }
            }

            //通常ここには来ない
            return null;
        }

        #endregion

        /// <summary>
        /// 戦闘行動カード
        /// </summary>
        public static WidCard ActionCardChangeCards;
        /// <summary>
        /// These writable public fields are filled once by the static constructor, and GetActionWid
        /// returns these same objects, so a change made through one caller is seen by every other
        /// caller.
        /// </summary>
        public static WidCard ActionCardAttack;
        public static WidCard ActionCardBigAttack;
        public static WidCard ActionCardSlash;
        public static WidCard ActionCardFeint;
        public static WidCard ActionCardGuard;
        public static WidCard ActionCardEvade;
        public static WidCard ActionCardConfuse;
        public static WidCard ActionCardEscape;

        /// <summary>
        /// 戦闘行動カードは仮想のデータとして、便宜的にデータセット化する
        /// </summary>
        /// <param name="kind">系統</param>
        /// <returns>対象行動カード</returns>
        public static WidCard GetActionWid(BattleCardKind kind)
        {
            // Maps each action kind to its shared card object without copying it; 技能カード has no
            // case here and, like any value outside the enum, falls through to the attack card.
            switch (kind)
            {
                case BattleCardKind.手札交換:
                    return ActionCardChangeCards;
                case BattleCardKind.攻撃:
                    return ActionCardAttack;
                case BattleCardKind.渾身の一撃:
                    return ActionCardBigAttack;
                case BattleCardKind.会心の一撃:
                    return ActionCardSlash;
                case BattleCardKind.フェイント:
                    return ActionCardFeint;
                case BattleCardKind.防御:
                    return ActionCardGuard;
                case BattleCardKind.見切り:
                    return ActionCardEvade;
                case BattleCardKind.混乱:
                    return ActionCardConfuse;
                case BattleCardKind.逃走:
                    return ActionCardEscape;
            }

            //通常ここには来ない
            return ActionCardAttack;
        }

        /// <summary>
        /// Runs once, after the field initializers above and before the first use of any GameParam
        /// member; if it throws, the type stays unusable and later accesses fail with
        /// TypeInitializationException.
        /// </summary>
        static GameParam()
        {
            #region ActionCardTable

            // The sum is checked before filling, because a smaller total would leave trailing
            // slots at the default 手札交換 and a larger one would run past the end of the array.
            int cardSum = rateAtack + rateBigAtack + rateEvate + rateGuard + rateFeint + rateSlash;
            if (cardSum != ActionCardSum)
            {
                //合計が一致しない場合は強制的にエラー
                int rbcs = -1;
                // Indexing with -1 throws IndexOutOfRangeException on purpose, which aborts type
                // initialization whenever the rates no longer add up to ActionCardSum.
                actionCardTable[rbcs] = BattleCardKind.攻撃;
            }
            // cardIndex carries over from loop to loop, so the kinds are laid out in consecutive
            // runs: 0–39 攻撃, 40–54 渾身の一撃, 55–69 見切り, 70–84 防御, 85–94 フェイント and 95–99 会心の一撃. No
            // slot holds 手札交換, 混乱, 逃走 or 技能カード.
            int cardIndex = 0;
            for (int i = 0; i < rateAtack; i++)
            {
                actionCardTable[cardIndex++] = BattleCardKind.攻撃;
            }
            for (int i = 0; i < rateBigAtack; i++)
            {
                actionCardTable[cardIndex++] = BattleCardKind.渾身の一撃;
            }
            for (int i = 0; i < rateEvate; i++)
            {
                actionCardTable[cardIndex++] = BattleCardKind.見切り;
            }
            for (int i = 0; i < rateGuard; i++)
            {
                actionCardTable[cardIndex++] = BattleCardKind.防御;
            }
            for (int i = 0; i < rateFeint; i++)
            {
                actionCardTable[cardIndex++] = BattleCardKind.フェイント;
            }
            for (int i = 0; i < rateSlash; i++)
            {
                actionCardTable[cardIndex++] = BattleCardKind.会心の一撃;
            }
            #endregion

            #region CardInitialize
            // One EffectData variable is reused, but each card gets a freshly constructed
            // instance, so no two cards share an effect object.
            EffectData ed = null;

            // カード交換

            ActionCardChangeCards = new WidCard( WidIDtype.使用不可能);
            // The local card is pointed at each new card in turn, so the property assignments read
            // the same in every block; each block must reassign it first, or its settings land on
            // the previous card.
            WidCard card = ActionCardChangeCards;

            card.CardName = "カード交換";
            card.Expression = "戦闘行動カード（特殊）。アイテムカードを除く全てのカードを捨てて、新しいカードに交換する。";
            card.BodyFacter = 身体的要素.知力;
            card.MindFacter = 精神的要素.慎重性;
            card.EffectAttribute = 効果属性.無属性;
            card.ResistAttribute = 抵抗属性.必中属性;
            card.Target = 効果目標.使用者;
            card.Range = 効果範囲.単体;

            ed = new EffectData();
            ed.Version = 5;
            ed.EffectTab = EffectData.効果タブ.消滅;
            ed.EffectNumberInTab = 1;
            ed.Attribute = EffectData.属性.全;
            card.Effects.Add(ed);

            card.Image = new ImageData(CWIEngine.Properties.Resources.Card_カード交換);
            // MakeTransparent with the top-left pixel's color turns every pixel of that color
            // transparent, so only the background of each card image may use its corner color.
            card.Image.bitmap.MakeTransparent(card.Image.bitmap.GetPixel(0,0));
            card.SoundOnEffect = "使用（魔法）.wav";
            card.UsingSound = "効果（付与）.wav";
            card.Version = 5;
            card.VisualEffect = 視覚効果.反転;
            
            // 攻撃

            ActionCardAttack = new WidCard(WidIDtype.使用不可能);
            card = ActionCardAttack;

            card.CardName = "攻撃";
            card.Expression = "戦闘行動カード（攻撃）。敵一体に対して武器による攻撃を行う。最も配布率の高い戦闘の基本となるカードである。この行動には筋力と勇猛さが要求される。実態を持たない目標には効果を発揮しない。";
            card.BodyFacter = 身体的要素.筋力;
            card.MindFacter = 精神的要素.勇猛性;
            card.EffectAttribute = 効果属性.物理属性;
            card.ResistAttribute = 抵抗属性.回避属性;
            card.Target = 効果目標.敵方;
            card.Range = 効果範囲.単体;

            // The basic attack puts a level-ratio value of 2 on the 生命力 tab and sets no
            // SuccessRate; 渾身の一撃 and 会心の一撃 build the same effect and change mainly this value,
            // their success rate and their factors.
            ed = new EffectData();
            ed.Version = 5;
            ed.EffectTab = EffectData.効果タブ.生命力;
            ed.EffectNumberInTab = 1;
            ed.Attribute = EffectData.属性.全;
            ed.ValueKind = EffectData.値の種類.レベル比;
            ed.Value = 2;
            card.Effects.Add(ed);

            card.Image = new ImageData(CWIEngine.Properties.Resources.Card_攻撃);
            card.Image.bitmap.MakeTransparent(card.Image.bitmap.GetPixel(0, 0));
            // KeyCode is indexed directly, so this relies on the WidCard constructor having
            // created the array, with at least two entries because フェイント writes index 1.
            card.KeyCode[0] = "攻撃";
            card.UsingSound = "素振り（攻撃）.wav";
            card.SoundOnEffect = "効果（攻撃）.wav";
            card.Version = 5;
            card.VisualEffect = 視覚効果.振動;

            // 渾身の一撃

            ActionCardBigAttack = new WidCard(WidIDtype.使用不可能);
            card = ActionCardBigAttack;

            card.CardName = "渾身の一撃";
            card.Expression = "戦闘行動カード（攻撃）。全身全霊をこめた一撃を敵一体にぶつける。目標に与える被害は極めて大きいが、命中率が悪いという欠点を持つ。武器による攻撃のため、実態を持たない目標には効果がない。その使用には筋力と闘争心が必要とされる。";
            card.BodyFacter = 身体的要素.筋力;
            card.MindFacter = 精神的要素.好戦性;
            card.EffectAttribute = 効果属性.物理属性;
            card.ResistAttribute = 抵抗属性.回避属性;
            card.Target = 効果目標.敵方;
            card.Range = 効果範囲.単体;
            // A SuccessRate of -2 paired with a Value of 4 trades accuracy for twice the basic
            // attack's level ratio.
            card.SuccessRate = -2;

            ed = new EffectData();
            ed.Version = 5;
            ed.EffectTab = EffectData.効果タブ.生命力;
            ed.EffectNumberInTab = 1;
            ed.Attribute = EffectData.属性.全;
            ed.ValueKind = EffectData.値の種類.レベル比;
            ed.Value = 4;
            card.Effects.Add(ed);

            card.Image = new ImageData(CWIEngine.Properties.Resources.Card_渾身の一撃);
            card.Image.bitmap.MakeTransparent(card.Image.bitmap.GetPixel(0, 0));
            card.KeyCode[0] = "攻撃";
            card.UsingSound = "素振り（渾身）.wav";
            card.SoundOnEffect = "効果（渾身）.wav";
            card.Version = 5;
            card.VisualEffect = 視覚効果.振動;
            
            // 会心の一撃

            ActionCardSlash = new WidCard(WidIDtype.使用不可能); 
            card = ActionCardSlash;

            card.CardName = "会心の一撃";
            card.Expression = "戦闘行動カード（攻撃）。敵一体に急所を突く致命的な一撃を見舞う。命中率、ダメージともに高く、高レベルの敵に対して有効である。その使用には器用さと勇猛さが必要とされる。実態のない目標には効果を発揮しない。";
            card.BodyFacter = 身体的要素.器用度;
            card.MindFacter = 精神的要素.勇猛性;
            card.EffectAttribute = 効果属性.物理属性;
            card.ResistAttribute = 抵抗属性.回避属性;
            card.Target = 効果目標.敵方;
            card.Range = 効果範囲.単体;
            // Both SuccessRate (+2) and Value (3) are above the basic attack's settings.
            card.SuccessRate = 2;

            ed = new EffectData();
            ed.Version = 5;
            ed.EffectTab = EffectData.効果タブ.生命力;
            ed.EffectNumberInTab = 1;
            ed.Attribute = EffectData.属性.全;
            ed.ValueKind = EffectData.値の種類.レベル比;
            ed.Value = 3;
            card.Effects.Add(ed);

            card.Image = new ImageData(CWIEngine.Properties.Resources.Card_会心の一撃);
            card.Image.bitmap.MakeTransparent(card.Image.bitmap.GetPixel(0, 0));
            card.KeyCode[0] = "攻撃";
            card.UsingSound = "素振り（会心）.wav";
            card.SoundOnEffect = "効果（会心）.wav";
            card.Version = 5;
            card.VisualEffect = 視覚効果.振動;

            // フェイント

            ActionCardFeint = new WidCard(WidIDtype.使用不可能);
            card = ActionCardFeint;

            card.CardName = "フェイント";
            card.Expression = "戦闘行動カード（攻撃）。敵一体に対し、隙を生み出す偽装攻撃を仕掛ける。実質的な被害を与える事はないが、目標は動揺し行動の自由を奪われる。使用には器用さと狡猾さが要求される。正常な精神を持つ目標にしか効果がない。";
            card.BodyFacter = 身体的要素.器用度;
            card.MindFacter = 精神的要素.狡猾性;
            card.EffectAttribute = 効果属性.物理属性;
            card.ResistAttribute = 抵抗属性.回避属性;
            card.Target = 効果目標.敵方;
            card.Range = 効果範囲.単体;
            card.SuccessRate = 2;

            ed = new EffectData();
            ed.Version = 5;
            // Unlike the three attack cards, フェイント carries no 生命力 effect; its only effect is on
            // the カード tab, entry 6, with attribute 精神.
            ed.EffectTab = EffectData.効果タブ.カード;
            ed.EffectNumberInTab = 6;
            ed.Attribute = EffectData.属性.精神;
            card.Effects.Add(ed);

            card.Image = new ImageData(CWIEngine.Properties.Resources.Card_フェイント);
            card.Image.bitmap.MakeTransparent(card.Image.bitmap.GetPixel(0, 0));
            card.KeyCode[0] = "攻撃";
            card.KeyCode[1] = "撹乱";
            card.UsingSound = "素振り（会心）.wav";
            card.SoundOnEffect = "効果（混乱）.wav";
            card.Version = 5;
            card.VisualEffect = 視覚効果.地震;

            // 防御

            ActionCardGuard = new WidCard(WidIDtype.使用不可能);
            card = ActionCardGuard;

            card.CardName = "防御";
            card.Expression = "戦闘行動カード（防御）。敵の攻撃に対し守りを固める。このカードを選択したラウンドは、防御力と魔法に対する抵抗力が向上する。";
            card.BodyFacter = 身体的要素.精神力;
            card.MindFacter = 精神的要素.慎重性;
            card.EffectAttribute = 効果属性.物理属性;
            card.ResistAttribute = 抵抗属性.回避属性;
            // 防御, 見切り, 混乱 and 逃走 get no EffectData and no target; 防御 works only through its Using
            // modifiers, here +5 to resistance and to armor.
            card.Target = 効果目標.対象無し;
            card.Range = 効果範囲.単体;
            card.ResistModifyUsing = 5;
            card.ArmorModifyUsing = 5;
            card.Image = new ImageData(CWIEngine.Properties.Resources.Card_防御);
            card.Image.bitmap.MakeTransparent(card.Image.bitmap.GetPixel(0, 0));
            card.KeyCode[0] = "防御";
            card.UsingSound = "システム・装備.wav";
            card.SoundOnEffect = "";
            card.Version = 5;

            // 見切り

            ActionCardEvade = new WidCard(WidIDtype.使用不可能);
            card = ActionCardEvade;

            card.CardName = "見切り";
            card.Expression = "戦闘行動カード（防御）。敵の攻撃を見切り、紙一重で回避する。このカードを選択しているラウンドは、武器による攻撃に対する回避率が向上する。";
            card.BodyFacter = 身体的要素.敏捷性;
            card.MindFacter = 精神的要素.慎重性;
            card.EffectAttribute = 効果属性.物理属性;
            card.ResistAttribute = 抵抗属性.回避属性;
            card.Target = 効果目標.対象無し;
            card.Range = 効果範囲.単体;
            // 見切り raises only avoidance, by the same +5 that 防御 gives to armor and resistance.
            card.AvoidModifyUsing = 5;
            card.Image = new ImageData(CWIEngine.Properties.Resources.Card_見切り);
            card.Image.bitmap.MakeTransparent(card.Image.bitmap.GetPixel(0,0));
            card.KeyCode[0] = "防御";
            card.UsingSound = "システム・装備.wav";
            card.SoundOnEffect = "";
            card.Version = 5;

            // 混乱

            ActionCardConfuse = new WidCard(WidIDtype.使用不可能);
            card = ActionCardConfuse;

            card.CardName = "混乱";
            card.Expression = "戦闘行動カード（特殊）。魔法やフェイントを受けて同様した者に配布されるペナルティカード。このカードを選択したラウントは回避、抵抗にペナルティが与えられる。";
            card.BodyFacter = 身体的要素.知力;
            card.MindFacter = 精神的要素.慎重性;
            card.EffectAttribute = 効果属性.物理属性;
            card.ResistAttribute = 抵抗属性.回避属性;
            card.Target = 効果目標.対象無し;
            card.Range = 効果範囲.単体;
            // 混乱 applies -10 to armor, avoidance and resistance, twice the size of the bonuses on
            // 防御 and 見切り, and has no positive effect.
            card.ArmorModifyUsing = -10;
            card.AvoidModifyUsing = -10;
            card.ResistModifyUsing = -10;
            card.Image = new ImageData(CWIEngine.Properties.Resources.Card_混乱);
            card.Image.bitmap.MakeTransparent(card.Image.bitmap.GetPixel(0, 0));
            card.KeyCode[0] = "ペナルティ";
            card.UsingSound = "効果（混乱）.wav";
            card.SoundOnEffect = "";
            card.Version = 5;

            // 逃走

            ActionCardEscape = new WidCard(WidIDtype.使用不可能);
            card = ActionCardEscape;
            
            card.CardName = "逃走";
            card.Expression = "戦闘行動カード（特殊）。";
            card.BodyFacter = 身体的要素.知力;
            card.MindFacter = 精神的要素.臆病性;
            card.EffectAttribute = 効果属性.物理属性;
            card.ResistAttribute = 抵抗属性.回避属性;
            card.Target = 効果目標.対象無し;
            card.Range = 効果範囲.単体;
            card.Image = new ImageData(CWIEngine.Properties.Resources.Card_逃亡);
            card.Image.bitmap.MakeTransparent(card.Image.bitmap.GetPixel(0, 0));
            card.KeyCode[0] = "逃走";
            card.UsingSound = "システム・逃走.wav";
            card.SoundOnEffect = "";
            card.Version = 5;

            #endregion
        }
    }
}
