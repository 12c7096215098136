/*
 * Holds a fixed catalogue of string identifiers as public static fields of one class, grouped into
 * regions by a prefix such as Car_, Item_, LevelData_ or UnlockType_. Every field's value is its
 * own name with that prefix and the first underscore removed, so Item_car1_Paint1 holds
 * "car1_Paint1" and TextInfo_t_Level holds "t_Level". There are no methods and no logic; other
 * code reads the fields directly as shared values. The fields are static and neither readonly nor
 * const, so the class is process-wide mutable state: a write to any field changes what every later
 * reader sees.
 */
namespace GameDataEditor
{
    /// <summary>
    /// The class is not static but declares no instance members, so an instance carries no data and
    /// all use goes through the type name. With no static constructor, the runtime may run the
    /// field initializers at any point up to the first field access, and a read from C# always sees
    /// the initialized string. The values are not compile-time constants, so they cannot be switch
    /// case labels, attribute arguments or default parameter values, and every comparison happens
    /// at run time with == or Equals.
    /// </summary>
    public class GDEItemKeys
    {
        #region Car
        /// <summary>
        /// Car keys are declared in the order 3, 5, 7, 8, 6, 4, 2, 1, 10, 9, not by number, so code
        /// that needs the cars in numeric order has to sort by the number after "car". A plain
        /// ordinal string sort is not enough: comparing "car10" with "car2" is decided at the
        /// fourth character, where '1' sorts before '2', so car10 lands between car1 and car2.
        /// </summary>
        public static string Car_car3 = "car3";
        public static string Car_car5 = "car5";
        public static string Car_car7 = "car7";
        public static string Car_car8 = "car8";
        public static string Car_car6 = "car6";
        public static string Car_car4 = "car4";
        public static string Car_car2 = "car2";
        public static string Car_car1 = "car1";
        /// <summary>
        /// car10 is the only car key with a two-digit suffix, so parsing that takes just the last
        /// character of a key would read car10 as car 0 rather than 10.
        /// </summary>
        public static string Car_car10 = "car10";
        public static string Car_car9 = "car9";
        #endregion

        #region Item
        /// <summary>
        /// Item keys follow the pattern carN_PartK: a car value, an underscore, a part word and a
        /// part number. For example, car 7's third wheel is "car" + 7 + "_Wheel" + 3, giving
        /// "car7_Wheel3", the value of Item_car7_Wheel3. The text before the underscore is always
        /// one of the ten Car values, car1 to car10.
        /// </summary>
        public static string Item_car1_Paint1 = "car1_Paint1";
        public static string Item_car1_Paint2 = "car1_Paint2";
        public static string Item_car1_Paint3 = "car1_Paint3";
        public static string Item_car1_Paint4 = "car1_Paint4";
        public static string Item_car1_Paint5 = "car1_Paint5";
        /// <summary>
        /// Each car has five Paint keys, numbered 1 to 5, but eight Wheel keys, numbered 1 to 8. A
        /// loop over parts therefore needs a different upper bound for each part word, and a string
        /// such as car1_Paint6 or car1_Wheel9 has no matching field.
        /// </summary>
        public static string Item_car1_Wheel1 = "car1_Wheel1";
        public static string Item_car1_Wheel2 = "car1_Wheel2";
        public static string Item_car1_Wheel3 = "car1_Wheel3";
        public static string Item_car1_Wheel4 = "car1_Wheel4";
        public static string Item_car1_Wheel5 = "car1_Wheel5";
        public static string Item_car1_Wheel6 = "car1_Wheel6";
        public static string Item_car1_Wheel7 = "car1_Wheel7";
        public static string Item_car1_Wheel8 = "car1_Wheel8";
        /// <summary>
        /// From here the same 13-key Paint and Wheel block repeats once per car in numeric order,
        /// car2 to car10, unlike the unordered Car region above.
        /// </summary>
        public static string Item_car2_Paint1 = "car2_Paint1";
        public static string Item_car2_Paint2 = "car2_Paint2";
        public static string Item_car2_Paint3 = "car2_Paint3";
        public static string Item_car2_Paint4 = "car2_Paint4";
        public static string Item_car2_Paint5 = "car2_Paint5";
        public static string Item_car2_Wheel1 = "car2_Wheel1";
        public static string Item_car2_Wheel2 = "car2_Wheel2";
        public static string Item_car2_Wheel3 = "car2_Wheel3";
        public static string Item_car2_Wheel4 = "car2_Wheel4";
        public static string Item_car2_Wheel5 = "car2_Wheel5";
        public static string Item_car2_Wheel6 = "car2_Wheel6";
        public static string Item_car2_Wheel7 = "car2_Wheel7";
        public static string Item_car2_Wheel8 = "car2_Wheel8";
        public static string Item_car3_Paint1 = "car3_Paint1";
        public static string Item_car3_Paint2 = "car3_Paint2";
        public static string Item_car3_Paint3 = "car3_Paint3";
        public static string Item_car3_Paint4 = "car3_Paint4";
        public static string Item_car3_Paint5 = "car3_Paint5";
        public static string Item_car3_Wheel1 = "car3_Wheel1";
        public static string Item_car3_Wheel2 = "car3_Wheel2";
        public static string Item_car3_Wheel3 = "car3_Wheel3";
        public static string Item_car3_Wheel4 = "car3_Wheel4";
        public static string Item_car3_Wheel5 = "car3_Wheel5";
        public static string Item_car3_Wheel6 = "car3_Wheel6";
        public static string Item_car3_Wheel7 = "car3_Wheel7";
        public static string Item_car3_Wheel8 = "car3_Wheel8";
        public static string Item_car4_Paint1 = "car4_Paint1";
        public static string Item_car4_Paint2 = "car4_Paint2";
        public static string Item_car4_Paint3 = "car4_Paint3";
        public static string Item_car4_Paint4 = "car4_Paint4";
        public static string Item_car4_Paint5 = "car4_Paint5";
        public static string Item_car4_Wheel1 = "car4_Wheel1";
        public static string Item_car4_Wheel2 = "car4_Wheel2";
        public static string Item_car4_Wheel3 = "car4_Wheel3";
        public static string Item_car4_Wheel4 = "car4_Wheel4";
        public static string Item_car4_Wheel5 = "car4_Wheel5";
        public static string Item_car4_Wheel6 = "car4_Wheel6";
        public static string Item_car4_Wheel7 = "car4_Wheel7";
        public static string Item_car4_Wheel8 = "car4_Wheel8";
        public static string Item_car5_Paint1 = "car5_Paint1";
        public static string Item_car5_Paint2 = "car5_Paint2";
        public static string Item_car5_Paint3 = "car5_Paint3";
        public static string Item_car5_Paint4 = "car5_Paint4";
        public static string Item_car5_Paint5 = "car5_Paint5";
        public static string Item_car5_Wheel1 = "car5_Wheel1";
        public static string Item_car5_Wheel2 = "car5_Wheel2";
        public static string Item_car5_Wheel3 = "car5_Wheel3";
        public static string Item_car5_Wheel4 = "car5_Wheel4";
        public static string Item_car5_Wheel5 = "car5_Wheel5";
        public static string Item_car5_Wheel6 = "car5_Wheel6";
        public static string Item_car5_Wheel7 = "car5_Wheel7";
        public static string Item_car5_Wheel8 = "car5_Wheel8";
        public static string Item_car6_Paint1 = "car6_Paint1";
        public static string Item_car6_Paint2 = "car6_Paint2";
        public static string Item_car6_Paint3 = "car6_Paint3";
        public static string Item_car6_Paint4 = "car6_Paint4";
        public static string Item_car6_Paint5 = "car6_Paint5";
        public static string Item_car6_Wheel1 = "car6_Wheel1";
        public static string Item_car6_Wheel2 = "car6_Wheel2";
        public static string Item_car6_Wheel3 = "car6_Wheel3";
        public static string Item_car6_Wheel4 = "car6_Wheel4";
        public static string Item_car6_Wheel5 = "car6_Wheel5";
        public static string Item_car6_Wheel6 = "car6_Wheel6";
        public static string Item_car6_Wheel7 = "car6_Wheel7";
        public static string Item_car6_Wheel8 = "car6_Wheel8";
        public static string Item_car7_Paint1 = "car7_Paint1";
        public static string Item_car7_Paint2 = "car7_Paint2";
        public static string Item_car7_Paint3 = "car7_Paint3";
        public static string Item_car7_Paint4 = "car7_Paint4";
        public static string Item_car7_Paint5 = "car7_Paint5";
        public static string Item_car7_Wheel1 = "car7_Wheel1";
        public static string Item_car7_Wheel2 = "car7_Wheel2";
        public static string Item_car7_Wheel3 = "car7_Wheel3";
        public static string Item_car7_Wheel4 = "car7_Wheel4";
        public static string Item_car7_Wheel5 = "car7_Wheel5";
        public static string Item_car7_Wheel6 = "car7_Wheel6";
        public static string Item_car7_Wheel7 = "car7_Wheel7";
        public static string Item_car7_Wheel8 = "car7_Wheel8";
        public static string Item_car8_Paint1 = "car8_Paint1";
        public static string Item_car8_Paint2 = "car8_Paint2";
        public static string Item_car8_Paint3 = "car8_Paint3";
        public static string Item_car8_Paint4 = "car8_Paint4";
        public static string Item_car8_Paint5 = "car8_Paint5";
        public static string Item_car8_Wheel1 = "car8_Wheel1";
        public static string Item_car8_Wheel2 = "car8_Wheel2";
        public static string Item_car8_Wheel3 = "car8_Wheel3";
        public static string Item_car8_Wheel4 = "car8_Wheel4";
        public static string Item_car8_Wheel5 = "car8_Wheel5";
        public static string Item_car8_Wheel6 = "car8_Wheel6";
        public static string Item_car8_Wheel7 = "car8_Wheel7";
        public static string Item_car8_Wheel8 = "car8_Wheel8";
        public static string Item_car9_Paint1 = "car9_Paint1";
        public static string Item_car9_Paint2 = "car9_Paint2";
        public static string Item_car9_Paint3 = "car9_Paint3";
        public static string Item_car9_Paint4 = "car9_Paint4";
        public static string Item_car9_Paint5 = "car9_Paint5";
        public static string Item_car9_Wheel1 = "car9_Wheel1";
        public static string Item_car9_Wheel2 = "car9_Wheel2";
        public static string Item_car9_Wheel3 = "car9_Wheel3";
        public static string Item_car9_Wheel4 = "car9_Wheel4";
        public static string Item_car9_Wheel5 = "car9_Wheel5";
        public static string Item_car9_Wheel6 = "car9_Wheel6";
        public static string Item_car9_Wheel7 = "car9_Wheel7";
        public static string Item_car9_Wheel8 = "car9_Wheel8";
        /// <summary>
        /// car10 entries carry a two-digit car number, so car10_Paint1 is one character longer than
        /// car1_Paint1. Splitting on the first underscore yields "car10" and "Paint1" cleanly, but
        /// slicing at a fixed position does not.
        /// </summary>
        public static string Item_car10_Paint1 = "car10_Paint1";
        public static string Item_car10_Paint2 = "car10_Paint2";
        public static string Item_car10_Paint3 = "car10_Paint3";
        public static string Item_car10_Paint4 = "car10_Paint4";
        public static string Item_car10_Paint5 = "car10_Paint5";
        public static string Item_car10_Wheel1 = "car10_Wheel1";
        public static string Item_car10_Wheel2 = "car10_Wheel2";
        public static string Item_car10_Wheel3 = "car10_Wheel3";
        public static string Item_car10_Wheel4 = "car10_Wheel4";
        public static string Item_car10_Wheel5 = "car10_Wheel5";
        public static string Item_car10_Wheel6 = "car10_Wheel6";
        public static string Item_car10_Wheel7 = "car10_Wheel7";
        public static string Item_car10_Wheel8 = "car10_Wheel8";
        /// <summary>
        /// A second block starts here with Engine1 to Engine8 and Nos1 to Nos8 for each car, again
        /// in order car1 to car10. Together with the first block, each car has 5 Paint + 8 Wheel +
        /// 8 Engine + 8 Nos = 29 item keys, and ten cars give the 290 fields of this region. A
        /// car's Engine and Nos keys are therefore far from its Paint and Wheel keys in declaration
        /// order.
        /// </summary>
        public static string Item_car1_Engine1 = "car1_Engine1";
        public static string Item_car1_Engine2 = "car1_Engine2";
        public static string Item_car1_Engine3 = "car1_Engine3";
        public static string Item_car1_Engine4 = "car1_Engine4";
        public static string Item_car1_Engine5 = "car1_Engine5";
        public static string Item_car1_Engine6 = "car1_Engine6";
        public static string Item_car1_Engine7 = "car1_Engine7";
        public static string Item_car1_Engine8 = "car1_Engine8";
        /// <summary>
        /// Nos numbers run 1 to 8, like Engine and Wheel, so Paint is the only part word with a
        /// different count.
        /// </summary>
        public static string Item_car1_Nos1 = "car1_Nos1";
        public static string Item_car1_Nos2 = "car1_Nos2";
        public static string Item_car1_Nos3 = "car1_Nos3";
        public static string Item_car1_Nos4 = "car1_Nos4";
        public static string Item_car1_Nos5 = "car1_Nos5";
        public static string Item_car1_Nos6 = "car1_Nos6";
        public static string Item_car1_Nos7 = "car1_Nos7";
        public static string Item_car1_Nos8 = "car1_Nos8";
        public static string Item_car2_Engine1 = "car2_Engine1";
        public static string Item_car2_Engine2 = "car2_Engine2";
        public static string Item_car2_Engine3 = "car2_Engine3";
        public static string Item_car2_Engine4 = "car2_Engine4";
        public static string Item_car2_Engine5 = "car2_Engine5";
        public static string Item_car2_Engine6 = "car2_Engine6";
        public static string Item_car2_Engine7 = "car2_Engine7";
        public static string Item_car2_Engine8 = "car2_Engine8";
        public static string Item_car2_Nos1 = "car2_Nos1";
        public static string Item_car2_Nos2 = "car2_Nos2";
        public static string Item_car2_Nos3 = "car2_Nos3";
        public static string Item_car2_Nos4 = "car2_Nos4";
        public static string Item_car2_Nos5 = "car2_Nos5";
        public static string Item_car2_Nos6 = "car2_Nos6";
        public static string Item_car2_Nos7 = "car2_Nos7";
        public static string Item_car2_Nos8 = "car2_Nos8";
        public static string Item_car3_Engine1 = "car3_Engine1";
        public static string Item_car3_Engine2 = "car3_Engine2";
        public static string Item_car3_Engine3 = "car3_Engine3";
        public static string Item_car3_Engine4 = "car3_Engine4";
        public static string Item_car3_Engine5 = "car3_Engine5";
        public static string Item_car3_Engine6 = "car3_Engine6";
        public static string Item_car3_Engine7 = "car3_Engine7";
        public static string Item_car3_Engine8 = "car3_Engine8";
        public static string Item_car3_Nos1 = "car3_Nos1";
        public static string Item_car3_Nos2 = "car3_Nos2";
        public static string Item_car3_Nos3 = "car3_Nos3";
        public static string Item_car3_Nos4 = "car3_Nos4";
        public static string Item_car3_Nos5 = "car3_Nos5";
        public static string Item_car3_Nos6 = "car3_Nos6";
        public static string Item_car3_Nos7 = "car3_Nos7";
        public static string Item_car3_Nos8 = "car3_Nos8";
        public static string Item_car4_Engine1 = "car4_Engine1";
        public static string Item_car4_Engine2 = "car4_Engine2";
        public static string Item_car4_Engine3 = "car4_Engine3";
        public static string Item_car4_Engine4 = "car4_Engine4";
        public static string Item_car4_Engine5 = "car4_Engine5";
        public static string Item_car4_Engine6 = "car4_Engine6";
        public static string Item_car4_Engine7 = "car4_Engine7";
        public static string Item_car4_Engine8 = "car4_Engine8";
        public static string Item_car4_Nos1 = "car4_Nos1";
        public static string Item_car4_Nos2 = "car4_Nos2";
        public static string Item_car4_Nos3 = "car4_Nos3";
        public static string Item_car4_Nos4 = "car4_Nos4";
        public static string Item_car4_Nos5 = "car4_Nos5";
        public static string Item_car4_Nos6 = "car4_Nos6";
        public static string Item_car4_Nos7 = "car4_Nos7";
        public static string Item_car4_Nos8 = "car4_Nos8";
        public static string Item_car5_Engine1 = "car5_Engine1";
        public static string Item_car5_Engine2 = "car5_Engine2";
        public static string Item_car5_Engine3 = "car5_Engine3";
        public static string Item_car5_Engine4 = "car5_Engine4";
        public static string Item_car5_Engine5 = "car5_Engine5";
        public static string Item_car5_Engine6 = "car5_Engine6";
        public static string Item_car5_Engine7 = "car5_Engine7";
        public static string Item_car5_Engine8 = "car5_Engine8";
        public static string Item_car5_Nos1 = "car5_Nos1";
        public static string Item_car5_Nos2 = "car5_Nos2";
        public static string Item_car5_Nos3 = "car5_Nos3";
        public static string Item_car5_Nos4 = "car5_Nos4";
        public static string Item_car5_Nos5 = "car5_Nos5";
        public static string Item_car5_Nos6 = "car5_Nos6";
        public static string Item_car5_Nos7 = "car5_Nos7";
        public static string Item_car5_Nos8 = "car5_Nos8";
        public static string Item_car6_Engine1 = "car6_Engine1";
        public static string Item_car6_Engine2 = "car6_Engine2";
        public static string Item_car6_Engine3 = "car6_Engine3";
        public static string Item_car6_Engine4 = "car6_Engine4";
        public static string Item_car6_Engine5 = "car6_Engine5";
        public static string Item_car6_Engine6 = "car6_Engine6";
        public static string Item_car6_Engine7 = "car6_Engine7";
        public static string Item_car6_Engine8 = "car6_Engine8";
        public static string Item_car6_Nos1 = "car6_Nos1";
        public static string Item_car6_Nos2 = "car6_Nos2";
        public static string Item_car6_Nos3 = "car6_Nos3";
        public static string Item_car6_Nos4 = "car6_Nos4";
        public static string Item_car6_Nos5 = "car6_Nos5";
        public static string Item_car6_Nos6 = "car6_Nos6";
        public static string Item_car6_Nos7 = "car6_Nos7";
        public static string Item_car6_Nos8 = "car6_Nos8";
        public static string Item_car7_Engine1 = "car7_Engine1";
        public static string Item_car7_Engine2 = "car7_Engine2";
        public static string Item_car7_Engine3 = "car7_Engine3";
        public static string Item_car7_Engine4 = "car7_Engine4";
        public static string Item_car7_Engine5 = "car7_Engine5";
        public static string Item_car7_Engine6 = "car7_Engine6";
        public static string Item_car7_Engine7 = "car7_Engine7";
        public static string Item_car7_Engine8 = "car7_Engine8";
        public static string Item_car7_Nos1 = "car7_Nos1";
        public static string Item_car7_Nos2 = "car7_Nos2";
        public static string Item_car7_Nos3 = "car7_Nos3";
        public static string Item_car7_Nos4 = "car7_Nos4";
        public static string Item_car7_Nos5 = "car7_Nos5";
        public static string Item_car7_Nos6 = "car7_Nos6";
        public static string Item_car7_Nos7 = "car7_Nos7";
        public static string Item_car7_Nos8 = "car7_Nos8";
        public static string Item_car8_Engine1 = "car8_Engine1";
        public static string Item_car8_Engine2 = "car8_Engine2";
        public static string Item_car8_Engine3 = "car8_Engine3";
        public static string Item_car8_Engine4 = "car8_Engine4";
        public static string Item_car8_Engine5 = "car8_Engine5";
        public static string Item_car8_Engine6 = "car8_Engine6";
        public static string Item_car8_Engine7 = "car8_Engine7";
        public static string Item_car8_Engine8 = "car8_Engine8";
        public static string Item_car8_Nos1 = "car8_Nos1";
        public static string Item_car8_Nos2 = "car8_Nos2";
        public static string Item_car8_Nos3 = "car8_Nos3";
        public static string Item_car8_Nos4 = "car8_Nos4";
        public static string Item_car8_Nos5 = "car8_Nos5";
        public static string Item_car8_Nos6 = "car8_Nos6";
        public static string Item_car8_Nos7 = "car8_Nos7";
        public static string Item_car8_Nos8 = "car8_Nos8";
        public static string Item_car9_Engine1 = "car9_Engine1";
        public static string Item_car9_Engine2 = "car9_Engine2";
        public static string Item_car9_Engine3 = "car9_Engine3";
        public static string Item_car9_Engine4 = "car9_Engine4";
        public static string Item_car9_Engine5 = "car9_Engine5";
        public static string Item_car9_Engine6 = "car9_Engine6";
        public static string Item_car9_Engine7 = "car9_Engine7";
        public static string Item_car9_Engine8 = "car9_Engine8";
        public static string Item_car9_Nos1 = "car9_Nos1";
        public static string Item_car9_Nos2 = "car9_Nos2";
        public static string Item_car9_Nos3 = "car9_Nos3";
        public static string Item_car9_Nos4 = "car9_Nos4";
        public static string Item_car9_Nos5 = "car9_Nos5";
        public static string Item_car9_Nos6 = "car9_Nos6";
        public static string Item_car9_Nos7 = "car9_Nos7";
        public static string Item_car9_Nos8 = "car9_Nos8";
        /// <summary>
        /// car10's Engine and Nos keys close the Item region. The last field is Item_car10_Nos8,
        /// and no car has a ninth Engine or Nos entry.
        /// </summary>
        public static string Item_car10_Engine1 = "car10_Engine1";
        public static string Item_car10_Engine2 = "car10_Engine2";
        public static string Item_car10_Engine3 = "car10_Engine3";
        public static string Item_car10_Engine4 = "car10_Engine4";
        public static string Item_car10_Engine5 = "car10_Engine5";
        public static string Item_car10_Engine6 = "car10_Engine6";
        public static string Item_car10_Engine7 = "car10_Engine7";
        public static string Item_car10_Engine8 = "car10_Engine8";
        public static string Item_car10_Nos1 = "car10_Nos1";
        public static string Item_car10_Nos2 = "car10_Nos2";
        public static string Item_car10_Nos3 = "car10_Nos3";
        public static string Item_car10_Nos4 = "car10_Nos4";
        public static string Item_car10_Nos5 = "car10_Nos5";
        public static string Item_car10_Nos6 = "car10_Nos6";
        public static string Item_car10_Nos7 = "car10_Nos7";
        public static string Item_car10_Nos8 = "car10_Nos8";
        #endregion

        #region CarParts
        /// <summary>
        /// CarParts values are "id" plus a three-digit number, without the car and part wording of
        /// the Item region. The numbers form four runs: 110 to 117, 150 to 157 and 200 to 207 with
        /// eight each, then 250 to 309 with sixty, 84 fields in all. Code that builds these keys
        /// from a number meets no field in the gaps 118 to 149, 158 to 199 and 208 to 249.
        /// </summary>
        public static string CarParts_id110 = "id110";
        public static string CarParts_id111 = "id111";
        public static string CarParts_id112 = "id112";
        public static string CarParts_id113 = "id113";
        public static string CarParts_id114 = "id114";
        public static string CarParts_id115 = "id115";
        public static string CarParts_id116 = "id116";
        public static string CarParts_id117 = "id117";
        /// <summary>
        /// This is the second run of eight, 150 to 157. The step from id117 to the next declared
        /// field jumps 33 numbers, not one.
        /// </summary>
        public static string CarParts_id150 = "id150";
        public static string CarParts_id151 = "id151";
        public static string CarParts_id152 = "id152";
        public static string CarParts_id153 = "id153";
        public static string CarParts_id154 = "id154";
        public static string CarParts_id155 = "id155";
        public static string CarParts_id156 = "id156";
        public static string CarParts_id157 = "id157";
        /// <summary>
        /// This is the third run of eight, 200 to 207, followed by a gap up to 250.
        /// </summary>
        public static string CarParts_id200 = "id200";
        public static string CarParts_id201 = "id201";
        public static string CarParts_id202 = "id202";
        public static string CarParts_id203 = "id203";
        public static string CarParts_id204 = "id204";
        public static string CarParts_id205 = "id205";
        public static string CarParts_id206 = "id206";
        public static string CarParts_id207 = "id207";
        /// <summary>
        /// The final run is contiguous from 250 to 309, sixty fields. A loop for n from 250 to 309
        /// that produces "id" + n meets a declared value at every step.
        /// </summary>
        public static string CarParts_id250 = "id250";
        public static string CarParts_id251 = "id251";
        public static string CarParts_id252 = "id252";
        public static string CarParts_id253 = "id253";
        public static string CarParts_id254 = "id254";
        public static string CarParts_id255 = "id255";
        public static string CarParts_id256 = "id256";
        public static string CarParts_id257 = "id257";
        public static string CarParts_id258 = "id258";
        public static string CarParts_id259 = "id259";
        public static string CarParts_id260 = "id260";
        public static string CarParts_id261 = "id261";
        public static string CarParts_id262 = "id262";
        public static string CarParts_id263 = "id263";
        public static string CarParts_id264 = "id264";
        public static string CarParts_id265 = "id265";
        public static string CarParts_id266 = "id266";
        public static string CarParts_id267 = "id267";
        public static string CarParts_id268 = "id268";
        public static string CarParts_id269 = "id269";
        public static string CarParts_id270 = "id270";
        public static string CarParts_id271 = "id271";
        public static string CarParts_id272 = "id272";
        public static string CarParts_id273 = "id273";
        public static string CarParts_id274 = "id274";
        public static string CarParts_id275 = "id275";
        public static string CarParts_id276 = "id276";
        public static string CarParts_id277 = "id277";
        public static string CarParts_id278 = "id278";
        public static string CarParts_id279 = "id279";
        public static string CarParts_id280 = "id280";
        public static string CarParts_id281 = "id281";
        public static string CarParts_id282 = "id282";
        public static string CarParts_id283 = "id283";
        public static string CarParts_id284 = "id284";
        public static string CarParts_id285 = "id285";
        public static string CarParts_id286 = "id286";
        public static string CarParts_id287 = "id287";
        public static string CarParts_id288 = "id288";
        public static string CarParts_id289 = "id289";
        public static string CarParts_id290 = "id290";
        public static string CarParts_id291 = "id291";
        public static string CarParts_id292 = "id292";
        public static string CarParts_id293 = "id293";
        public static string CarParts_id294 = "id294";
        public static string CarParts_id295 = "id295";
        public static string CarParts_id296 = "id296";
        public static string CarParts_id297 = "id297";
        public static string CarParts_id298 = "id298";
        public static string CarParts_id299 = "id299";
        public static string CarParts_id300 = "id300";
        public static string CarParts_id301 = "id301";
        public static string CarParts_id302 = "id302";
        public static string CarParts_id303 = "id303";
        public static string CarParts_id304 = "id304";
        public static string CarParts_id305 = "id305";
        public static string CarParts_id306 = "id306";
        public static string CarParts_id307 = "id307";
        public static string CarParts_id308 = "id308";
        public static string CarParts_id309 = "id309";
        #endregion

        #region FlyStunt
        /// <summary>
        /// FlyStunt values use the same "id" plus number form as CarParts, but from the range 500
        /// to 511: twelve contiguous entries. The value carries no region word, so only the number
        /// range tells a FlyStunt id from a CarParts or SpecialStunt id. The three ranges declared
        /// here do not overlap.
        /// </summary>
        public static string FlyStunt_id500 = "id500";
        public static string FlyStunt_id501 = "id501";
        public static string FlyStunt_id502 = "id502";
        public static string FlyStunt_id503 = "id503";
        public static string FlyStunt_id504 = "id504";
        public static string FlyStunt_id505 = "id505";
        public static string FlyStunt_id506 = "id506";
        public static string FlyStunt_id507 = "id507";
        public static string FlyStunt_id508 = "id508";
        public static string FlyStunt_id509 = "id509";
        public static string FlyStunt_id510 = "id510";
        public static string FlyStunt_id511 = "id511";
        #endregion

        #region SpecialStunt
        /// <summary>
        /// SpecialStunt uses ids 550 to 553, four entries, and no field is declared for 512 to 549
        /// between it and FlyStunt.
        /// </summary>
        public static string SpecialStunt_id550 = "id550";
        public static string SpecialStunt_id551 = "id551";
        public static string SpecialStunt_id552 = "id552";
        public static string SpecialStunt_id553 = "id553";
        #endregion

        #region RoadProps
        /// <summary>
        /// RoadProps values are free-form names with mixed casing. Some are all lower case, such as
        /// star, box, tyres and overarm, while others are capitalized or contain underscores, such
        /// as WatermelonsBox, BrokenCar_blue and Crash_barrels. Ordinal string equality must match
        /// the casing exactly, so "Star" or "roadcone" equals no value here.
        /// </summary>
        public static string RoadProps_star = "star";
        public static string RoadProps_box = "box";
        public static string RoadProps_WatermelonsBox = "WatermelonsBox";
        /// <summary>
        /// The three BrokenCar entries share one stem and differ only in the colour word after the
        /// underscore. A caller that needs all three can match values starting with "BrokenCar_".
        /// </summary>
        public static string RoadProps_BrokenCar_blue = "BrokenCar_blue";
        public static string RoadProps_BrokenCar_red = "BrokenCar_red";
        public static string RoadProps_BrokenCar_white = "BrokenCar_white";
        public static string RoadProps_SeparationWall = "SeparationWall";
        public static string RoadProps_RoadCone = "RoadCone";
        public static string RoadProps_aerobat = "aerobat";
        public static string RoadProps_tyres = "tyres";
        public static string RoadProps_guidepost = "guidepost";
        public static string RoadProps_overarm = "overarm";
        public static string RoadProps_barrier = "barrier";
        public static string RoadProps_jerrican = "jerrican";
        public static string RoadProps_Crash_barrels = "Crash_barrels";
        public static string RoadProps_advertisingboard = "advertisingboard";
        public static string RoadProps_arrowboard = "arrowboard";
        #endregion

        #region LevelData
        /// <summary>
        /// LevelData holds forty keys, level1 to level40, with no gaps, so "level" + n is a
        /// declared value for every n from 1 to 40 and for no other n. As with the car keys, an
        /// ordinal sort puts level10 to level19 between level1 and level2.
        /// </summary>
        public static string LevelData_level1 = "level1";
        public static string LevelData_level2 = "level2";
        public static string LevelData_level3 = "level3";
        public static string LevelData_level4 = "level4";
        public static string LevelData_level5 = "level5";
        public static string LevelData_level6 = "level6";
        public static string LevelData_level7 = "level7";
        public static string LevelData_level8 = "level8";
        public static string LevelData_level9 = "level9";
        public static string LevelData_level10 = "level10";
        public static string LevelData_level11 = "level11";
        public static string LevelData_level12 = "level12";
        public static string LevelData_level13 = "level13";
        public static string LevelData_level14 = "level14";
        public static string LevelData_level15 = "level15";
        public static string LevelData_level16 = "level16";
        public static string LevelData_level17 = "level17";
        public static string LevelData_level18 = "level18";
        public static string LevelData_level19 = "level19";
        public static string LevelData_level20 = "level20";
        public static string LevelData_level21 = "level21";
        public static string LevelData_level22 = "level22";
        public static string LevelData_level23 = "level23";
        public static string LevelData_level24 = "level24";
        public static string LevelData_level25 = "level25";
        public static string LevelData_level26 = "level26";
        public static string LevelData_level27 = "level27";
        public static string LevelData_level28 = "level28";
        public static string LevelData_level29 = "level29";
        public static string LevelData_level30 = "level30";
        public static string LevelData_level31 = "level31";
        public static string LevelData_level32 = "level32";
        public static string LevelData_level33 = "level33";
        public static string LevelData_level34 = "level34";
        public static string LevelData_level35 = "level35";
        public static string LevelData_level36 = "level36";
        public static string LevelData_level37 = "level37";
        public static string LevelData_level38 = "level38";
        public static string LevelData_level39 = "level39";
        public static string LevelData_level40 = "level40";
        #endregion

        #region TextInfo
        /// <summary>
        /// TextInfo mixes numbered and named keys. The numbered ones are t0, t1 and then t7 to t37,
        /// with no t2 to t6. The five named keys t_Level, t_Require, t_PAGE, t_LevelName and
        /// t_Best_Score sit between t1 and t7. A loop building "t" + n therefore finds a value for
        /// n = 0, 1 and 7 to 37, but not for 2 to 6.
        /// </summary>
        public static string TextInfo_t0 = "t0";
        public static string TextInfo_t1 = "t1";
        public static string TextInfo_t_Level = "t_Level";
        public static string TextInfo_t_Require = "t_Require";
        /// <summary>
        /// t_PAGE is the only TextInfo value with an all-capitals word, and an exact string
        /// comparison must keep that casing.
        /// </summary>
        public static string TextInfo_t_PAGE = "t_PAGE";
        public static string TextInfo_t_LevelName = "t_LevelName";
        public static string TextInfo_t_Best_Score = "t_Best_Score";
        /// <summary>
        /// Numbered keys resume at t7 and run without gaps to t37, 31 keys in this stretch.
        /// </summary>
        public static string TextInfo_t7 = "t7";
        public static string TextInfo_t8 = "t8";
        public static string TextInfo_t9 = "t9";
        public static string TextInfo_t10 = "t10";
        public static string TextInfo_t11 = "t11";
        public static string TextInfo_t12 = "t12";
        public static string TextInfo_t13 = "t13";
        public static string TextInfo_t14 = "t14";
        public static string TextInfo_t15 = "t15";
        public static string TextInfo_t16 = "t16";
        public static string TextInfo_t17 = "t17";
        public static string TextInfo_t18 = "t18";
        public static string TextInfo_t19 = "t19";
        public static string TextInfo_t20 = "t20";
        public static string TextInfo_t21 = "t21";
        public static string TextInfo_t22 = "t22";
        public static string TextInfo_t23 = "t23";
        public static string TextInfo_t24 = "t24";
        public static string TextInfo_t25 = "t25";
        public static string TextInfo_t26 = "t26";
        public static string TextInfo_t27 = "t27";
        public static string TextInfo_t28 = "t28";
        public static string TextInfo_t29 = "t29";
        public static string TextInfo_t30 = "t30";
        public static string TextInfo_t31 = "t31";
        public static string TextInfo_t32 = "t32";
        public static string TextInfo_t33 = "t33";
        public static string TextInfo_t34 = "t34";
        public static string TextInfo_t35 = "t35";
        public static string TextInfo_t36 = "t36";
        public static string TextInfo_t37 = "t37";
        #endregion

        #region User
        /// <summary>
        /// User has a single key, UserData, and is the only region with one field, so there is no
        /// numbering to iterate over.
        /// </summary>
        public static string User_UserData = "UserData";
        #endregion

        #region Scene
        /// <summary>
        /// Scene keys run from scene1 to scene4. The UnLockItem region below declares sceneUnlock1
        /// to sceneUnlock4 with the same numbers, but this class states no link between them; any
        /// pairing by number is made by the code that reads them.
        /// </summary>
        public static string Scene_scene1 = "scene1";
        public static string Scene_scene2 = "scene2";
        public static string Scene_scene3 = "scene3";
        public static string Scene_scene4 = "scene4";
        #endregion

        #region Shop
        /// <summary>
        /// Shop keys are pack1 to pack5, five entries. The UnLockItem region below has
        /// cashPackUnlock1 to cashPackUnlock5, the same count, but again nothing here joins them
        /// beyond the matching numbers.
        /// </summary>
        public static string Shop_pack1 = "pack1";
        public static string Shop_pack2 = "pack2";
        public static string Shop_pack3 = "pack3";
        public static string Shop_pack4 = "pack4";
        public static string Shop_pack5 = "pack5";
        #endregion

        #region UnLockItem
        /// <summary>
        /// UnLockItem is the largest mixed region. Many keys come both as a base form and with the
        /// suffix "_FirstPurchase", but not all. Among scene keys only sceneUnlock3 and
        /// sceneUnlock4 have one, every cashPackUnlock from 1 to 5 has one, and among car keys only
        /// carUnlock6 to carUnlock10 do. Appending "_FirstPurchase" to an arbitrary base key can
        /// therefore produce a string with no field here, such as "sceneUnlock1_FirstPurchase".
        /// </summary>
        public static string UnLockItem_sceneUnlock1 = "sceneUnlock1";
        public static string UnLockItem_sceneUnlock2 = "sceneUnlock2";
        public static string UnLockItem_sceneUnlock3 = "sceneUnlock3";
        /// <summary>
        /// For scenes, each _FirstPurchase variant is declared right after its base key. For cash
        /// packs and cars, the variants are grouped after all the base keys, so declaration order
        /// does not keep each pair together.
        /// </summary>
        public static string UnLockItem_sceneUnlock3_FirstPurchase = "sceneUnlock3_FirstPurchase";
        public static string UnLockItem_sceneUnlock4 = "sceneUnlock4";
        public static string UnLockItem_sceneUnlock4_FirstPurchase = "sceneUnlock4_FirstPurchase";
        /// <summary>
        /// cashPackUnlock1 to cashPackUnlock5 are followed by all five of their _FirstPurchase
        /// variants, ten fields in total.
        /// </summary>
        public static string UnLockItem_cashPackUnlock1 = "cashPackUnlock1";
        public static string UnLockItem_cashPackUnlock2 = "cashPackUnlock2";
        public static string UnLockItem_cashPackUnlock3 = "cashPackUnlock3";
        public static string UnLockItem_cashPackUnlock4 = "cashPackUnlock4";
        public static string UnLockItem_cashPackUnlock5 = "cashPackUnlock5";
        public static string UnLockItem_cashPackUnlock1_FirstPurchase = "cashPackUnlock1_FirstPurchase";
        public static string UnLockItem_cashPackUnlock2_FirstPurchase = "cashPackUnlock2_FirstPurchase";
        public static string UnLockItem_cashPackUnlock3_FirstPurchase = "cashPackUnlock3_FirstPurchase";
        public static string UnLockItem_cashPackUnlock4_FirstPurchase = "cashPackUnlock4_FirstPurchase";
        public static string UnLockItem_cashPackUnlock5_FirstPurchase = "cashPackUnlock5_FirstPurchase";
        /// <summary>
        /// SpecialOfferCash1 and SpecialOfferCash2 have no _FirstPurchase form, while
        /// SpecialOfferPrice does, in the field right after it.
        /// </summary>
        public static string UnLockItem_SpecialOfferCash1 = "SpecialOfferCash1";
        public static string UnLockItem_SpecialOfferCash2 = "SpecialOfferCash2";
        public static string UnLockItem_SpecialOfferPrice = "SpecialOfferPrice";
        public static string UnLockItem_SpecialOfferPrice_FirstPurchase = "SpecialOfferPrice_FirstPurchase";
        /// <summary>
        /// carUnlock1 to carUnlock10 use the same numbers as the Car region's car1 to car10, ten
        /// entries. Only numbers 6 to 10 get a _FirstPurchase variant in the fields that follow.
        /// </summary>
        public static string UnLockItem_carUnlock1 = "carUnlock1";
        public static string UnLockItem_carUnlock2 = "carUnlock2";
        public static string UnLockItem_carUnlock3 = "carUnlock3";
        public static string UnLockItem_carUnlock4 = "carUnlock4";
        public static string UnLockItem_carUnlock5 = "carUnlock5";
        public static string UnLockItem_carUnlock6 = "carUnlock6";
        public static string UnLockItem_carUnlock7 = "carUnlock7";
        public static string UnLockItem_carUnlock8 = "carUnlock8";
        public static string UnLockItem_carUnlock9 = "carUnlock9";
        public static string UnLockItem_carUnlock10 = "carUnlock10";
        public static string UnLockItem_carUnlock6_FirstPurchase = "carUnlock6_FirstPurchase";
        public static string UnLockItem_carUnlock7_FirstPurchase = "carUnlock7_FirstPurchase";
        public static string UnLockItem_carUnlock8_FirstPurchase = "carUnlock8_FirstPurchase";
        public static string UnLockItem_carUnlock9_FirstPurchase = "carUnlock9_FirstPurchase";
        public static string UnLockItem_carUnlock10_FirstPurchase = "carUnlock10_FirstPurchase";
        /// <summary>
        /// These five keys, carPaintUnlock, carWheelUnlock, carBoardUnlock, carUpgrade and
        /// carNosUnlock, carry no car number, unlike the per-car keys of the Item region.
        /// </summary>
        public static string UnLockItem_carPaintUnlock = "carPaintUnlock";
        public static string UnLockItem_carWheelUnlock = "carWheelUnlock";
        public static string UnLockItem_carBoardUnlock = "carBoardUnlock";
        public static string UnLockItem_carUpgrade = "carUpgrade";
        public static string UnLockItem_carNosUnlock = "carNosUnlock";
        public static string UnLockItem_IgnoreNullUnlockItem = "IgnoreNullUnlockItem";
        public static string UnLockItem_LotteryChanceUnlock = "LotteryChanceUnlock";
        public static string UnLockItem_LotteryRemoveAdUnlock = "LotteryRemoveAdUnlock";
        /// <summary>
        /// There are eleven LotteryRewardCoin keys, with suffixes from 10000 to 20000 in steps of
        /// 1000. The number exists only inside the string, so code that wants it as a number must
        /// parse the digits after "LotteryRewardCoin"; for example, "LotteryRewardCoin13000" yields
        /// 13000.
        /// </summary>
        public static string UnLockItem_LotteryRewardCoin10000 = "LotteryRewardCoin10000";
        public static string UnLockItem_LotteryRewardCoin11000 = "LotteryRewardCoin11000";
        public static string UnLockItem_LotteryRewardCoin12000 = "LotteryRewardCoin12000";
        public static string UnLockItem_LotteryRewardCoin13000 = "LotteryRewardCoin13000";
        public static string UnLockItem_LotteryRewardCoin14000 = "LotteryRewardCoin14000";
        public static string UnLockItem_LotteryRewardCoin15000 = "LotteryRewardCoin15000";
        public static string UnLockItem_LotteryRewardCoin16000 = "LotteryRewardCoin16000";
        public static string UnLockItem_LotteryRewardCoin17000 = "LotteryRewardCoin17000";
        public static string UnLockItem_LotteryRewardCoin18000 = "LotteryRewardCoin18000";
        public static string UnLockItem_LotteryRewardCoin19000 = "LotteryRewardCoin19000";
        public static string UnLockItem_LotteryRewardCoin20000 = "LotteryRewardCoin20000";
        public static string UnLockItem_scrollSpecialOfferUnlockItem1 = "scrollSpecialOfferUnlockItem1";
        /// <summary>
        /// LevelRewardCoin1 to LevelRewardCoin8 close the region with eight entries and no gaps.
        /// Against the forty LevelData keys, they cannot pair one per level.
        /// </summary>
        public static string UnLockItem_LevelRewardCoin1 = "LevelRewardCoin1";
        public static string UnLockItem_LevelRewardCoin2 = "LevelRewardCoin2";
        public static string UnLockItem_LevelRewardCoin3 = "LevelRewardCoin3";
        public static string UnLockItem_LevelRewardCoin4 = "LevelRewardCoin4";
        public static string UnLockItem_LevelRewardCoin5 = "LevelRewardCoin5";
        public static string UnLockItem_LevelRewardCoin6 = "LevelRewardCoin6";
        public static string UnLockItem_LevelRewardCoin7 = "LevelRewardCoin7";
        public static string UnLockItem_LevelRewardCoin8 = "LevelRewardCoin8";
        #endregion

        #region UnlockType
        /// <summary>
        /// UnlockType holds thirteen values. Seven contain no "And": Coin, Dollar, WatchAd, Gift,
        /// Tip, RemoveAd and Gold. The other six join two of Coin, Dollar, WatchAd and Gold. Each
        /// combination is a whole string, not a set of flags: equality with "Coin" does not match
        /// CoinAndDollar, while a substring test for "Coin" matches Coin, CoinAndDollar,
        /// CoinAndWatchAd and GoldAndCoin.
        /// </summary>
        public static string UnlockType_Coin = "Coin";
        public static string UnlockType_Dollar = "Dollar";
        public static string UnlockType_WatchAd = "WatchAd";
        public static string UnlockType_CoinAndDollar = "CoinAndDollar";
        public static string UnlockType_CoinAndWatchAd = "CoinAndWatchAd";
        /// <summary>
        /// The word order inside a pair is fixed per value and follows no single rule. It is
        /// CoinAndDollar but WatchAdAndDollar, and CoinAndWatchAd rather than WatchAdAndCoin. Code
        /// that maps two payment words to a key must use the exact declared order.
        /// </summary>
        public static string UnlockType_WatchAdAndDollar = "WatchAdAndDollar";
        public static string UnlockType_Gift = "Gift";
        public static string UnlockType_Tip = "Tip";
        public static string UnlockType_RemoveAd = "RemoveAd";
        /// <summary>
        /// Gold and its three combinations are declared last, and Gold comes first in each of its
        /// pairs, so gold with coin is GoldAndCoin, not CoinAndGold.
        /// </summary>
        public static string UnlockType_Gold = "Gold";
        public static string UnlockType_GoldAndCoin = "GoldAndCoin";
        public static string UnlockType_GoldAndWatchAd = "GoldAndWatchAd";
        public static string UnlockType_GoldAndDollar = "GoldAndDollar";
        #endregion

        #region ItemType
        /// <summary>
        /// ItemType has ten values, each a capitalized word or compound such as CashPack or
        /// LotteryChance. SpecialOffer also appears inside UnLockItem values such as
        /// SpecialOfferCash1, so a substring search for "SpecialOffer" hits both regions, while
        /// exact equality keeps them apart.
        /// </summary>
        public static string ItemType_Vehicle = "Vehicle";
        public static string ItemType_Wheel = "Wheel";
        public static string ItemType_Board = "Board";
        public static string ItemType_Paint = "Paint";
        public static string ItemType_Scene = "Scene";
        public static string ItemType_CashPack = "CashPack";
        public static string ItemType_GameMode = "GameMode";
        public static string ItemType_LotteryChance = "LotteryChance";
        public static string ItemType_SpecialOffer = "SpecialOffer";
        public static string ItemType_GoldPack = "GoldPack";
        #endregion

        #region Lottery
        /// <summary>
        /// Lottery keys run from Lottery1 to Lottery18 without gaps, so "Lottery" + n has a field
        /// for n from 1 to 18 only. These values begin with the same word as LotteryChanceUnlock
        /// and the LotteryRewardCoin keys in UnLockItem, so matching on the "Lottery" prefix alone
        /// mixes the regions.
        /// </summary>
        public static string Lottery_Lottery1 = "Lottery1";
        public static string Lottery_Lottery2 = "Lottery2";
        public static string Lottery_Lottery3 = "Lottery3";
        public static string Lottery_Lottery4 = "Lottery4";
        public static string Lottery_Lottery5 = "Lottery5";
        public static string Lottery_Lottery6 = "Lottery6";
        public static string Lottery_Lottery7 = "Lottery7";
        public static string Lottery_Lottery8 = "Lottery8";
        public static string Lottery_Lottery9 = "Lottery9";
        public static string Lottery_Lottery10 = "Lottery10";
        public static string Lottery_Lottery11 = "Lottery11";
        public static string Lottery_Lottery12 = "Lottery12";
        public static string Lottery_Lottery13 = "Lottery13";
        public static string Lottery_Lottery14 = "Lottery14";
        public static string Lottery_Lottery15 = "Lottery15";
        public static string Lottery_Lottery16 = "Lottery16";
        public static string Lottery_Lottery17 = "Lottery17";
        public static string Lottery_Lottery18 = "Lottery18";
        #endregion

        #region SpecialOffer
        /// <summary>
        /// SpecialOffer keys are offer1, offer2, offer3, offer7, offer8 and offer10: six fields,
        /// with no field for 4, 5, 6 or 9. A loop building "offer" + n for n from 1 to 10 therefore
        /// meets four numbers with no declared value.
        /// </summary>
        public static string SpecialOffer_offer1 = "offer1";
        public static string SpecialOffer_offer2 = "offer2";
        public static string SpecialOffer_offer3 = "offer3";
        public static string SpecialOffer_offer7 = "offer7";
        public static string SpecialOffer_offer8 = "offer8";
        /// <summary>
        /// offer10 is the last field of the class and the only two-digit offer number, so an
        /// ordinal sort places it between offer1 and offer2.
        /// </summary>
        public static string SpecialOffer_offer10 = "offer10";
        #endregion
    }
}
