/*
 * Converts the protocol's records, lists and enumerations to and from the VirtualWorld stream
 * objects through paired static methods. Each _Write method pushes a value's fields onto an
 * InStream, and the matching _Read method builds a fresh value from an OutStream in the same
 * order. Record methods hand their list fields to the list helpers. Every list helper writes a
 * short element count and then calls the matching record or primitive writer once per element.
 * Enumerations travel as explicit integer codes chosen by switch statements, and each reader
 * throws on a code it does not know. The methods share no state and rely only on stream position,
 * so a value reads back correctly only when the reader consumes exactly the sequence its writer
 * produced.
 */
namespace protocol
{
    public partial class METHODS
    {
        /// <summary>
        /// Writes the ad record as nine strings, then two ints, then three string lists.
        /// PtAdInfo_Read consumes the same sequence. A field added, removed or moved here must
        /// change at the same position there, or every later field is read from the wrong place in
        /// the stream.
        /// </summary>
        public static void PtAdInfo_Write(VirtualWorld.InStream ins, PtAdInfo v)
        {
            // Nothing on the wire names a field, so position alone tells the reader that this
            // first string is adid.
            ins.WriteString(v.adid);
            ins.WriteString(v.adname);
            ins.WriteString(v.ad_copy);
            ins.WriteString(v.incentive_action);
            ins.WriteString(v.detail_incentive_action);
            ins.WriteString(v.logo_url);
            ins.WriteString(v.app_store_url);
            ins.WriteString(v.click_url);
            // price is written as a string, not a number, so the reader must take it back with
            // ReadString.
            ins.WriteString(v.price);
            // point and pkg_size are the only int fields, and they sit between the strings and the
            // lists; swapping the two lines would silently exchange their values on read.
            ins.WriteInt(v.point);
            ins.WriteInt(v.pkg_size);
            // Each targeting list goes through PtStringList_Write with its own short count. For
            // example, device_targeting with two entries appears as count 2 and two strings, and
            // network_targeting's count follows at once.
            PtStringList_Write(ins, v.device_targeting);
            PtStringList_Write(ins, v.network_targeting);
            PtStringList_Write(ins, v.matching_requirements);
        }
        /// <summary>
        /// Creates a new PtAdInfo and assigns it to the out parameter before any read. It then
        /// fills each field in exactly the order PtAdInfo_Write used, so any change to one method
        /// must be mirrored in the other.
        /// </summary>
        public static void PtAdInfo_Read(VirtualWorld.OutStream os, out PtAdInfo v)
        {
            v = new PtAdInfo();
            v.adid = os.ReadString();
            v.adname = os.ReadString();
            v.ad_copy = os.ReadString();
            v.incentive_action = os.ReadString();
            v.detail_incentive_action = os.ReadString();
            v.logo_url = os.ReadString();
            v.app_store_url = os.ReadString();
            v.click_url = os.ReadString();
            v.price = os.ReadString();
            // ReadInt here pairs with the WriteInt for point; reading it as a string would consume
            // the wrong number of bytes.
            v.point = os.ReadInt();
            v.pkg_size = os.ReadInt();
            // Each list field is passed straight as an out argument, so PtStringList_Read builds a
            // new list for it from the next count and strings in the stream.
            PtStringList_Read(os, out v.device_targeting);
            PtStringList_Read(os, out v.network_targeting);
            PtStringList_Read(os, out v.matching_requirements);
        }
        /// <summary>
        /// Writes the ad count as a short, then each ad through PtAdInfo_Write in enumeration
        /// order. The whole list must be written in one pass, because the count comes before any
        /// element.
        /// </summary>
        public static void PtAdList_Write(VirtualWorld.InStream ins, PtAdList v)
        {
            // The cast keeps the count in 16 bits, so the list must hold at most 32767 ads for the
            // reader to see the same count that was written.
            ins.WriteShort((short)v.Count);
            foreach (PtAdInfo __item in v) { PtAdInfo_Write(ins, __item); }
        }
        /// <summary>
        /// Reads the count and then that many ads, appending each in stream order so the rebuilt
        /// list keeps the writer's ordering.
        /// </summary>
        public static void PtAdList_Read(VirtualWorld.OutStream os, out PtAdList v)
        {
            v = new PtAdList();
            // With a count of zero, or any negative value, the loop never runs and an empty
            // PtAdList is returned.
            short _sz = os.ReadShort();
            for (int i = 0; i < _sz; i++) {
                // Declared without a value because PtAdInfo_Read assigns it through its out
                // parameter before Add uses it.
                PtAdInfo __item;
                PtAdInfo_Read(os, out __item);
                v.Add(__item);
            }
        }
        /// <summary>
        /// Writes Key and then Value, both as strings. PtKeyValueInfo_Read reads them in that
        /// order, so swapping the two lines would exchange keys and values on the reading side.
        /// </summary>
        public static void PtKeyValueInfo_Write(VirtualWorld.InStream ins, PtKeyValueInfo v)
        {
            ins.WriteString(v.Key);
            ins.WriteString(v.Value);
        }
        /// <summary>
        /// Mirrors PtKeyValueInfo_Write: a new instance, then Key, then Value, each taken with
        /// ReadString.
        /// </summary>
        public static void PtKeyValueInfo_Read(VirtualWorld.OutStream os, out PtKeyValueInfo v)
        {
            v = new PtKeyValueInfo();
            v.Key = os.ReadString();
            v.Value = os.ReadString();
        }
        /// <summary>
        /// Same two-field layout as PtKeyValueInfo_Write but using WriteInt. A pair with Key 7 and
        /// Value 30 becomes two consecutive ints, so this type and the string pair are not
        /// interchangeable on the wire even though their field names match.
        /// </summary>
        public static void PtIntKeyValueInfo_Write(VirtualWorld.InStream ins, PtIntKeyValueInfo v)
        {
            ins.WriteInt(v.Key);
            ins.WriteInt(v.Value);
        }
        /// <summary>
        /// Reads Key then Value as ints, matching the order PtIntKeyValueInfo_Write used.
        /// </summary>
        public static void PtIntKeyValueInfo_Read(VirtualWorld.OutStream os, out PtIntKeyValueInfo v)
        {
            v = new PtIntKeyValueInfo();
            v.Key = os.ReadInt();
            v.Value = os.ReadInt();
        }
        /// <summary>
        /// Writes Element1 to Element3 in ascending order. The four- and five-element types below
        /// extend the same pattern by one string each.
        /// </summary>
        public static void PtThreeElementInfo_Write(VirtualWorld.InStream ins, PtThreeElementInfo v)
        {
            ins.WriteString(v.Element1);
            ins.WriteString(v.Element2);
            ins.WriteString(v.Element3);
        }
        /// <summary>
        /// Builds a new instance and reads the three strings back in the writer's order, so
        /// Element1 always gets the first string written.
        /// </summary>
        public static void PtThreeElementInfo_Read(VirtualWorld.OutStream os, out PtThreeElementInfo v)
        {
            v = new PtThreeElementInfo();
            v.Element1 = os.ReadString();
            v.Element2 = os.ReadString();
            v.Element3 = os.ReadString();
        }
        /// <summary>
        /// Same scheme as the three-element writer, with Element4 appended last.
        /// </summary>
        public static void PtFourElementInfo_Write(VirtualWorld.InStream ins, PtFourElementInfo v)
        {
            ins.WriteString(v.Element1);
            ins.WriteString(v.Element2);
            ins.WriteString(v.Element3);
            ins.WriteString(v.Element4);
        }
        /// <summary>
        /// Reads four strings back in the order PtFourElementInfo_Write produced them.
        /// </summary>
        public static void PtFourElementInfo_Read(VirtualWorld.OutStream os, out PtFourElementInfo v)
        {
            v = new PtFourElementInfo();
            v.Element1 = os.ReadString();
            v.Element2 = os.ReadString();
            v.Element3 = os.ReadString();
            v.Element4 = os.ReadString();
        }
        /// <summary>
        /// Writes five strings, Element1 first and Element5 last; PtFiveElementInfo_Read expects
        /// exactly this order.
        /// </summary>
        public static void PtFiveElementInfo_Write(VirtualWorld.InStream ins, PtFiveElementInfo v)
        {
            ins.WriteString(v.Element1);
            ins.WriteString(v.Element2);
            ins.WriteString(v.Element3);
            ins.WriteString(v.Element4);
            ins.WriteString(v.Element5);
        }
        /// <summary>
        /// Builds a new instance and fills all five elements in write order.
        /// </summary>
        public static void PtFiveElementInfo_Read(VirtualWorld.OutStream os, out PtFiveElementInfo v)
        {
            v = new PtFiveElementInfo();
            v.Element1 = os.ReadString();
            v.Element2 = os.ReadString();
            v.Element3 = os.ReadString();
            v.Element4 = os.ReadString();
            v.Element5 = os.ReadString();
        }
        /// <summary>
        /// Writes a short count and then one WriteByte per element, so a list of three bytes costs
        /// one short plus three bytes. This is the only list helper here whose elements are single
        /// bytes.
        /// </summary>
        public static void PtByteList_Write(VirtualWorld.InStream ins, PtByteList v)
        {
            // As with every list count in this class, the short cast means lists longer than 32767
            // entries do not keep their count.
            ins.WriteShort((short)v.Count);
            foreach (byte __item in v) { ins.WriteByte(__item); }
        }
        /// <summary>
        /// Reads the short count, then that many bytes, in order. A count of zero or below returns
        /// an empty list.
        /// </summary>
        public static void PtByteList_Read(VirtualWorld.OutStream os, out PtByteList v)
        {
            v = new PtByteList();
            short _sz = os.ReadShort();
            for (int i = 0; i < _sz; i++) {
                byte __item = os.ReadByte();
                v.Add(__item);
            }
        }
        /// <summary>
        /// Both the count and every element go through WriteShort. The list [4, -1] is written as
        /// the three shorts 2, 4 and -1.
        /// </summary>
        public static void PtShortList_Write(VirtualWorld.InStream ins, PtShortList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (short __item in v) { ins.WriteShort(__item); }
        }
        /// <summary>
        /// Reads the count and then that many shorts; the first short is always taken as the count,
        /// never as an element.
        /// </summary>
        public static void PtShortList_Read(VirtualWorld.OutStream os, out PtShortList v)
        {
            v = new PtShortList();
            short _sz = os.ReadShort();
            for (int i = 0; i < _sz; i++) {
                short __item = os.ReadShort();
                v.Add(__item);
            }
        }
        /// <summary>
        /// Writes a short count followed by ints. The list [5, -2] becomes the short 2 and then the
        /// ints 5 and -2, so the count and the elements have different widths.
        /// </summary>
        public static void PtIntList_Write(VirtualWorld.InStream ins, PtIntList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (int __item in v) { ins.WriteInt(__item); }
        }
        /// <summary>
        /// Reads the short count, then that many ints, appending them in stream order.
        /// </summary>
        public static void PtIntList_Read(VirtualWorld.OutStream os, out PtIntList v)
        {
            v = new PtIntList();
            short _sz = os.ReadShort();
            for (int i = 0; i < _sz; i++) {
                int __item = os.ReadInt();
                v.Add(__item);
            }
        }
        /// <summary>
        /// Same layout as PtIntList_Write but each element goes through WriteLong.
        /// </summary>
        public static void PtLongList_Write(VirtualWorld.InStream ins, PtLongList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (long __item in v) { ins.WriteLong(__item); }
        }
        /// <summary>
        /// Reads the short count and then that many longs; mixing up this helper with
        /// PtIntList_Read would misread every element after the count.
        /// </summary>
        public static void PtLongList_Read(VirtualWorld.OutStream os, out PtLongList v)
        {
            v = new PtLongList();
            short _sz = os.ReadShort();
            for (int i = 0; i < _sz; i++) {
                long __item = os.ReadLong();
                v.Add(__item);
            }
        }
        /// <summary>
        /// Used by PtAdInfo_Write for its three targeting fields. It writes a short count, then
        /// each string through WriteString, which handles that string's own encoding.
        /// </summary>
        public static void PtStringList_Write(VirtualWorld.InStream ins, PtStringList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (string __item in v) { ins.WriteString(__item); }
        }
        /// <summary>
        /// Reads the count and then that many strings into a new list, keeping the writer's order.
        /// </summary>
        public static void PtStringList_Read(VirtualWorld.OutStream os, out PtStringList v)
        {
            v = new PtStringList();
            short _sz = os.ReadShort();
            for (int i = 0; i < _sz; i++) {
                string __item = os.ReadString();
                v.Add(__item);
            }
        }
        /// <summary>
        /// Writes the count, then each entry's Key and Value through PtKeyValueInfo_Write. Two
        /// entries therefore appear as count 2 followed by four strings.
        /// </summary>
        public static void PtKeyValueList_Write(VirtualWorld.InStream ins, PtKeyValueList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtKeyValueInfo __item in v) { PtKeyValueInfo_Write(ins, __item); }
        }
        /// <summary>
        /// Each entry is rebuilt by PtKeyValueInfo_Read and appended in stream order.
        /// </summary>
        public static void PtKeyValueList_Read(VirtualWorld.OutStream os, out PtKeyValueList v)
        {
            v = new PtKeyValueList();
            short _sz = os.ReadShort();
            for (int i = 0; i < _sz; i++) {
                PtKeyValueInfo __item;
                PtKeyValueInfo_Read(os, out __item);
                v.Add(__item);
            }
        }
        /// <summary>
        /// Writes the count and then two ints per entry through PtIntKeyValueInfo_Write.
        /// </summary>
        public static void PtIntKeyValueList_Write(VirtualWorld.InStream ins, PtIntKeyValueList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtIntKeyValueInfo __item in v) { PtIntKeyValueInfo_Write(ins, __item); }
        }
        /// <summary>
        /// Reads the count and rebuilds each int pair through PtIntKeyValueInfo_Read.
        /// </summary>
        public static void PtIntKeyValueList_Read(VirtualWorld.OutStream os, out PtIntKeyValueList v)
        {
            v = new PtIntKeyValueList();
            short _sz = os.ReadShort();
            for (int i = 0; i < _sz; i++) {
                PtIntKeyValueInfo __item;
                PtIntKeyValueInfo_Read(os, out __item);
                v.Add(__item);
            }
        }
        /// <summary>
        /// Writes the count and then three strings per entry. A two-entry list is count 2 followed
        /// by six strings.
        /// </summary>
        public static void PtThreeElementList_Write(VirtualWorld.InStream ins, PtThreeElementList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtThreeElementInfo __item in v) { PtThreeElementInfo_Write(ins, __item); }
        }
        /// <summary>
        /// Reads the count, then builds each three-string entry with PtThreeElementInfo_Read.
        /// </summary>
        public static void PtThreeElementList_Read(VirtualWorld.OutStream os, out PtThreeElementList v)
        {
            v = new PtThreeElementList();
            short _sz = os.ReadShort();
            for (int i = 0; i < _sz; i++) {
                PtThreeElementInfo __item;
                PtThreeElementInfo_Read(os, out __item);
                v.Add(__item);
            }
        }
        /// <summary>
        /// Writes the count, then four strings per entry through PtFourElementInfo_Write.
        /// </summary>
        public static void PtFourElementList_Write(VirtualWorld.InStream ins, PtFourElementList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtFourElementInfo __item in v) { PtFourElementInfo_Write(ins, __item); }
        }
        /// <summary>
        /// Reads the count and then that many four-string entries, in order.
        /// </summary>
        public static void PtFourElementList_Read(VirtualWorld.OutStream os, out PtFourElementList v)
        {
            v = new PtFourElementList();
            short _sz = os.ReadShort();
            for (int i = 0; i < _sz; i++) {
                PtFourElementInfo __item;
                PtFourElementInfo_Read(os, out __item);
                v.Add(__item);
            }
        }
        /// <summary>
        /// Writes the count, then five strings per entry through PtFiveElementInfo_Write.
        /// </summary>
        public static void PtFiveElementList_Write(VirtualWorld.InStream ins, PtFiveElementList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtFiveElementInfo __item in v) { PtFiveElementInfo_Write(ins, __item); }
        }
        /// <summary>
        /// Reads the count and rebuilds each five-string entry with PtFiveElementInfo_Read.
        /// </summary>
        public static void PtFiveElementList_Read(VirtualWorld.OutStream os, out PtFiveElementList v)
        {
            v = new PtFiveElementList();
            short _sz = os.ReadShort();
            for (int i = 0; i < _sz; i++) {
                PtFiveElementInfo __item;
                PtFiveElementInfo_Read(os, out __item);
                v.Add(__item);
            }
        }
        /// <summary>
        /// Maps each money type to a fixed integer code rather than casting the enum. The wire code
        /// depends only on this table, so EMT_Cash is always sent as 1 whatever the enum's own
        /// declaration says.
        /// </summary>
        public static void EnumMoneyType_Write(VirtualWorld.InStream ins, EnumMoneyType v)
        {
            switch (v)
            {
                case EnumMoneyType.EMT_Unknown:
                    ins.WriteInt(0);
                    break;
                case EnumMoneyType.EMT_Cash:
                    ins.WriteInt(1);
                    break;
                case EnumMoneyType.EMT_Gold:
                    ins.WriteInt(2);
                    break;
                case EnumMoneyType.EMT_Patch:
                    ins.WriteInt(3);
                    break;
            }
        }
        /// <summary>
        /// Reads one int and maps it back through the same table the writer uses. A code outside 0
        /// to 3, such as 4 or -1, throws rather than producing an undeclared enum value. The throw
        /// also meets the compiler's rule that the out parameter be assigned on every path that
        /// returns.
        /// </summary>
        public static void EnumMoneyType_Read(VirtualWorld.OutStream os, out EnumMoneyType v)
        {
            int val = os.ReadInt();
            switch (val)
            {
                case 0:
                    v = EnumMoneyType.EMT_Unknown;
                    break;
                case 1:
                    v = EnumMoneyType.EMT_Cash;
                    break;
                case 2:
                    v = EnumMoneyType.EMT_Gold;
                    break;
                case 3:
                    v = EnumMoneyType.EMT_Patch;
                    break;
                // Every enum reader in this class ends with this same exception, so one unexpected
                // code stops the whole message from decoding.
                default:
                    throw new System.Exception("unknown enumeration member!");
            }
        }
        /// <summary>
        /// Codes 0 to 3 for the unknown value and the three countries; EnumCountry_Read accepts
        /// only these four.
        /// </summary>
        public static void EnumCountry_Write(VirtualWorld.InStream ins, EnumCountry v)
        {
            switch (v)
            {
                case EnumCountry.EC_Unknown:
                    ins.WriteInt(0);
                    break;
                case EnumCountry.EC_China:
                    ins.WriteInt(1);
                    break;
                case EnumCountry.EC_Japan:
                    ins.WriteInt(2);
                    break;
                case EnumCountry.EC_Korea:
                    ins.WriteInt(3);
                    break;
            }
        }
        /// <summary>
        /// The int read here must be a code that EnumCountry_Write produces. Any other value ends
        /// in the unknown-member exception.
        /// </summary>
        public static void EnumCountry_Read(VirtualWorld.OutStream os, out EnumCountry v)
        {
            int val = os.ReadInt();
            switch (val)
            {
                case 0:
                    v = EnumCountry.EC_Unknown;
                    break;
                case 1:
                    v = EnumCountry.EC_China;
                    break;
                case 2:
                    v = EnumCountry.EC_Japan;
                    break;
                case 3:
                    v = EnumCountry.EC_Korea;
                    break;
                default:
                    throw new System.Exception("unknown enumeration member!");
            }
        }
        /// <summary>
        /// Three members coded 0 to 2.
        /// </summary>
        public static void EnumGameOperType_Write(VirtualWorld.InStream ins, EnumGameOperType v)
        {
            switch (v)
            {
                case EnumGameOperType.EGOT_Unknown:
                    ins.WriteInt(0);
                    break;
                case EnumGameOperType.EGOT_GSensor:
                    ins.WriteInt(1);
                    break;
                case EnumGameOperType.EGOT_PressKey:
                    ins.WriteInt(2);
                    break;
            }
        }
        /// <summary>
        /// A code of 3 is valid for the money and country enums but throws here, because this table
        /// stops at 2. Each enum reader checks against its own range.
        /// </summary>
        public static void EnumGameOperType_Read(VirtualWorld.OutStream os, out EnumGameOperType v)
        {
            int val = os.ReadInt();
            switch (val)
            {
                case 0:
                    v = EnumGameOperType.EGOT_Unknown;
                    break;
                case 1:
                    v = EnumGameOperType.EGOT_GSensor;
                    break;
                case 2:
                    v = EnumGameOperType.EGOT_PressKey;
                    break;
                default:
                    throw new System.Exception("unknown enumeration member!");
            }
        }
        /// <summary>
        /// Codes fall into three blocks: 0 to 24, then 61 to 75 with 66 and 70 to 72 unused, then
        /// 101 to 103. A new member needs an unused code added both here and in
        /// EnumUserGoodsInOutMode_Read.
        /// </summary>
        public static void EnumUserGoodsInOutMode_Write(VirtualWorld.InStream ins, EnumUserGoodsInOutMode v)
        {
            switch (v)
            {
                case EnumUserGoodsInOutMode.EUGIOM_Unknown:
                    ins.WriteInt(0);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_MallBuy:
                    ins.WriteInt(1);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_TradeGet:
                    ins.WriteInt(2);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_SysPresent:
                    ins.WriteInt(3);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_PlayerPresent:
                    ins.WriteInt(4);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_TaskGet:
                    ins.WriteInt(5);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_DropDown:
                    ins.WriteInt(6);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_EquipDown:
                    ins.WriteInt(7);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_RoomUnset:
                    ins.WriteInt(8);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_ChestOpen:
                    ins.WriteInt(9);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_SysBack:
                    ins.WriteInt(10);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_ActiveCard:
                    ins.WriteInt(11);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_EventGet:
                    ins.WriteInt(12);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_ExchangeIn:
                    ins.WriteInt(13);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_MailAttachRecv:
                    ins.WriteInt(14);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_LuckyDraw:
                    ins.WriteInt(15);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_Activity:
                    ins.WriteInt(16);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_LevelMode:
                    ins.WriteInt(17);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_ComposeCar:
                    ins.WriteInt(18);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_DriveLicense:
                    ins.WriteInt(19);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_DailyRacing:
                    ins.WriteInt(20);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_EquipUpStarLevel:
                    ins.WriteInt(21);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_SignIn:
                    ins.WriteInt(22);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_DailyChampionshipsRacing:
                    ins.WriteInt(23);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_CarStarUpCardMix:
                    ins.WriteInt(24);
                    break;
                // Codes jump from 24 to 61 here. No member uses 25 through 60, so the reader
                // rejects any of them.
                case EnumUserGoodsInOutMode.EUGIOM_GoodsUse:
                    ins.WriteInt(61);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_TradeOut:
                    ins.WriteInt(62);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_GoodsBack:
                    ins.WriteInt(63);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_PresentPlayer:
                    ins.WriteInt(64);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_TaskOut:
                    ins.WriteInt(65);
                    break;
                // 66 is skipped between EUGIOM_TaskOut and EUGIOM_EquipUp, so a stream carrying 66
                // makes EnumUserGoodsInOutMode_Read throw.
                case EnumUserGoodsInOutMode.EUGIOM_EquipUp:
                    ins.WriteInt(67);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_RoomSet:
                    ins.WriteInt(68);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_SysAdjust:
                    ins.WriteInt(69);
                    break;
                // 70 to 72 are unused; codes resume at 73.
                case EnumUserGoodsInOutMode.EUGIOM_ExchangeOut:
                    ins.WriteInt(73);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_MailAttachSend:
                    ins.WriteInt(74);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_RacingCarUpStarLevel:
                    ins.WriteInt(75);
                    break;
                // The last block starts at 101, leaving 76 through 100 unassigned.
                case EnumUserGoodsInOutMode.EUGIOM_Renew:
                    ins.WriteInt(101);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_EquipChangeState:
                    ins.WriteInt(102);
                    break;
                case EnumUserGoodsInOutMode.EUGIOM_RacingCarChangeInfo:
                    ins.WriteInt(103);
                    break;
            }
        }
        /// <summary>
        /// This switch must list exactly the codes the writer emits. A code the writer produces but
        /// this switch lacks would let a value be written but make it throw when read.
        /// </summary>
        public static void EnumUserGoodsInOutMode_Read(VirtualWorld.OutStream os, out EnumUserGoodsInOutMode v)
        {
            int val = os.ReadInt();
            switch (val)
            {
                case 0:
                    v = EnumUserGoodsInOutMode.EUGIOM_Unknown;
                    break;
                case 1:
                    v = EnumUserGoodsInOutMode.EUGIOM_MallBuy;
                    break;
                case 2:
                    v = EnumUserGoodsInOutMode.EUGIOM_TradeGet;
                    break;
                case 3:
                    v = EnumUserGoodsInOutMode.EUGIOM_SysPresent;
                    break;
                case 4:
                    v = EnumUserGoodsInOutMode.EUGIOM_PlayerPresent;
                    break;
                case 5:
                    v = EnumUserGoodsInOutMode.EUGIOM_TaskGet;
                    break;
                case 6:
                    v = EnumUserGoodsInOutMode.EUGIOM_DropDown;
                    break;
                case 7:
                    v = EnumUserGoodsInOutMode.EUGIOM_EquipDown;
                    break;
                case 8:
                    v = EnumUserGoodsInOutMode.EUGIOM_RoomUnset;
                    break;
                case 9:
                    v = EnumUserGoodsInOutMode.EUGIOM_ChestOpen;
                    break;
                case 10:
                    v = EnumUserGoodsInOutMode.EUGIOM_SysBack;
                    break;
                case 11:
                    v = EnumUserGoodsInOutMode.EUGIOM_ActiveCard;
                    break;
                case 12:
                    v = EnumUserGoodsInOutMode.EUGIOM_EventGet;
                    break;
                case 13:
                    v = EnumUserGoodsInOutMode.EUGIOM_ExchangeIn;
                    break;
                case 14:
                    v = EnumUserGoodsInOutMode.EUGIOM_MailAttachRecv;
                    break;
                case 15:
                    v = EnumUserGoodsInOutMode.EUGIOM_LuckyDraw;
                    break;
                case 16:
                    v = EnumUserGoodsInOutMode.EUGIOM_Activity;
                    break;
                case 17:
                    v = EnumUserGoodsInOutMode.EUGIOM_LevelMode;
                    break;
                case 18:
                    v = EnumUserGoodsInOutMode.EUGIOM_ComposeCar;
                    break;
                case 19:
                    v = EnumUserGoodsInOutMode.EUGIOM_DriveLicense;
                    break;
                case 20:
                    v = EnumUserGoodsInOutMode.EUGIOM_DailyRacing;
                    break;
                case 21:
                    v = EnumUserGoodsInOutMode.EUGIOM_EquipUpStarLevel;
                    break;
                case 22:
                    v = EnumUserGoodsInOutMode.EUGIOM_SignIn;
                    break;
                case 23:
                    v = EnumUserGoodsInOutMode.EUGIOM_DailyChampionshipsRacing;
                    break;
                case 24:
                    v = EnumUserGoodsInOutMode.EUGIOM_CarStarUpCardMix;
                    break;
                // 61 follows directly after 24 in this table. A stream value such as 30 matches no
                // case and reaches the exception.
                case 61:
                    v = EnumUserGoodsInOutMode.EUGIOM_GoodsUse;
                    break;
                case 62:
                    v = EnumUserGoodsInOutMode.EUGIOM_TradeOut;
                    break;
                case 63:
                    v = EnumUserGoodsInOutMode.EUGIOM_GoodsBack;
                    break;
                case 64:
                    v = EnumUserGoodsInOutMode.EUGIOM_PresentPlayer;
                    break;
                case 65:
                    v = EnumUserGoodsInOutMode.EUGIOM_TaskOut;
                    break;
                case 67:
                    v = EnumUserGoodsInOutMode.EUGIOM_EquipUp;
                    break;
                case 68:
                    v = EnumUserGoodsInOutMode.EUGIOM_RoomSet;
                    break;
                case 69:
                    v = EnumUserGoodsInOutMode.EUGIOM_SysAdjust;
                    break;
                case 73:
                    v = EnumUserGoodsInOutMode.EUGIOM_ExchangeOut;
                    break;
                case 74:
                    v = EnumUserGoodsInOutMode.EUGIOM_MailAttachSend;
                    break;
                case 75:
                    v = EnumUserGoodsInOutMode.EUGIOM_RacingCarUpStarLevel;
                    break;
                // The 101 to 103 block is the highest range accepted. Anything above 103 falls to
                // the default.
                case 101:
                    v = EnumUserGoodsInOutMode.EUGIOM_Renew;
                    break;
                case 102:
                    v = EnumUserGoodsInOutMode.EUGIOM_EquipChangeState;
                    break;
                case 103:
                    v = EnumUserGoodsInOutMode.EUGIOM_RacingCarChangeInfo;
                    break;
                default:
                    throw new System.Exception("unknown enumeration member!");
            }
        }
        /// <summary>
        /// Codes are sparse: 0 to 4, then 6, 7, 8, 10, 35, 60, 91, 93, 98 and 99. So 5 and 9, for
        /// example, have no member, and the reader rejects them.
        /// </summary>
        public static void EnumGoodsClass_Write(VirtualWorld.InStream ins, EnumGoodsClass v)
        {
            switch (v)
            {
                case EnumGoodsClass.EGC_Unknown:
                    ins.WriteInt(0);
                    break;
                case EnumGoodsClass.EGC_RacingCar:
                    ins.WriteInt(1);
                    break;
                case EnumGoodsClass.EGC_RacingRole:
                    ins.WriteInt(2);
                    break;
                case EnumGoodsClass.EGC_EquipParts:
                    ins.WriteInt(3);
                    break;
                case EnumGoodsClass.EGC_Apparel:
                    ins.WriteInt(4);
                    break;
                case EnumGoodsClass.EGC_RoomBonus:
                    ins.WriteInt(6);
                    break;
                case EnumGoodsClass.EGC_ExchangeGoods:
                    ins.WriteInt(7);
                    break;
                case EnumGoodsClass.EGC_RoleUpgrade:
                    ins.WriteInt(8);
                    break;
                case EnumGoodsClass.EGC_EquipQualityUpgrade:
                    ins.WriteInt(10);
                    break;
                case EnumGoodsClass.EGC_House:
                    ins.WriteInt(35);
                    break;
                case EnumGoodsClass.EGC_MemberCard:
                    ins.WriteInt(60);
                    break;
                case EnumGoodsClass.EGC_Chest:
                    ins.WriteInt(91);
                    break;
                case EnumGoodsClass.EGC_CarChest:
                    ins.WriteInt(93);
                    break;
                case EnumGoodsClass.EGC_GoodsSet:
                    ins.WriteInt(98);
                    break;
                case EnumGoodsClass.EGC_Others:
                    ins.WriteInt(99);
                    break;
            }
        }
        /// <summary>
        /// Accepts only the fifteen codes EnumGoodsClass_Write produces. A 5 or a 9 in the stream
        /// throws even though it lies between valid codes.
        /// </summary>
        public static void EnumGoodsClass_Read(VirtualWorld.OutStream os, out EnumGoodsClass v)
        {
            int val = os.ReadInt();
            switch (val)
            {
                case 0:
                    v = EnumGoodsClass.EGC_Unknown;
                    break;
                case 1:
                    v = EnumGoodsClass.EGC_RacingCar;
                    break;
                case 2:
                    v = EnumGoodsClass.EGC_RacingRole;
                    break;
                case 3:
                    v = EnumGoodsClass.EGC_EquipParts;
                    break;
                case 4:
                    v = EnumGoodsClass.EGC_Apparel;
                    break;
                case 6:
                    v = EnumGoodsClass.EGC_RoomBonus;
                    break;
                case 7:
                    v = EnumGoodsClass.EGC_ExchangeGoods;
                    break;
                case 8:
                    v = EnumGoodsClass.EGC_RoleUpgrade;
                    break;
                case 10:
                    v = EnumGoodsClass.EGC_EquipQualityUpgrade;
                    break;
                case 35:
                    v = EnumGoodsClass.EGC_House;
                    break;
                case 60:
                    v = EnumGoodsClass.EGC_MemberCard;
                    break;
                case 91:
                    v = EnumGoodsClass.EGC_Chest;
                    break;
                case 93:
                    v = EnumGoodsClass.EGC_CarChest;
                    break;
                case 98:
                    v = EnumGoodsClass.EGC_GoodsSet;
                    break;
                case 99:
                    v = EnumGoodsClass.EGC_Others;
                    break;
                default:
                    throw new System.Exception("unknown enumeration member!");
            }
        }
        /// <summary>
        /// Only two members, coded 0 and 1.
        /// </summary>
        public static void EnumApparel_Write(VirtualWorld.InStream ins, EnumApparel v)
        {
            switch (v)
            {
                case EnumApparel.EA_Unknown:
                    ins.WriteInt(0);
                    break;
                case EnumApparel.EA_Head:
                    ins.WriteInt(1);
                    break;
            }
        }
        /// <summary>
        /// Any code above 1 throws, so a value added to this enum must also get a case here before
        /// it can be read.
        /// </summary>
        public static void EnumApparel_Read(VirtualWorld.OutStream os, out EnumApparel v)
        {
            int val = os.ReadInt();
            switch (val)
            {
                case 0:
                    v = EnumApparel.EA_Unknown;
                    break;
                case 1:
                    v = EnumApparel.EA_Head;
                    break;
                default:
                    throw new System.Exception("unknown enumeration member!");
            }
        }
        /// <summary>
        /// Unknown takes 0 and the four part kinds take 1 to 4 in the order listed.
        /// </summary>
        public static void EnumEquipPart_Write(VirtualWorld.InStream ins, EnumEquipPart v)
        {
            switch (v)
            {
                case EnumEquipPart.EEP_Unknown:
                    ins.WriteInt(0);
                    break;
                case EnumEquipPart.EEP_Wheel:
                    ins.WriteInt(1);
                    break;
                case EnumEquipPart.EEP_Engine:
                    ins.WriteInt(2);
                    break;
                case EnumEquipPart.EEP_Exhaust:
                    ins.WriteInt(3);
                    break;
                case EnumEquipPart.EEP_Nitrogen:
                    ins.WriteInt(4);
                    break;
            }
        }
        /// <summary>
        /// Reads one int and accepts only 0 to 4, the codes EnumEquipPart_Write produces.
        /// </summary>
        public static void EnumEquipPart_Read(VirtualWorld.OutStream os, out EnumEquipPart v)
        {
            int val = os.ReadInt();
            switch (val)
            {
                case 0:
                    v = EnumEquipPart.EEP_Unknown;
                    break;
                case 1:
                    v = EnumEquipPart.EEP_Wheel;
                    break;
                case 2:
                    v = EnumEquipPart.EEP_Engine;
                    break;
                case 3:
                    v = EnumEquipPart.EEP_Exhaust;
                    break;
                case 4:
                    v = EnumEquipPart.EEP_Nitrogen;
                    break;
                default:
                    throw new System.Exception("unknown enumeration member!");
            }
        }
        /// <summary>
        /// Here code 0 belongs to ERM_DrivingLicenseTest, not to an Unknown member as in the other
        /// enums in this class. A zero read back therefore yields that mode, not a placeholder.
        /// </summary>
        public static void EnumRacingMode_Write(VirtualWorld.InStream ins, EnumRacingMode v)
        {
            switch (v)
            {
                case EnumRacingMode.ERM_DrivingLicenseTest:
                    ins.WriteInt(0);
                    break;
                case EnumRacingMode.ERM_LivingRacing:
                    ins.WriteInt(1);
                    break;
                case EnumRacingMode.ERM_SpeedRacing:
                    ins.WriteInt(2);
                    break;
                case EnumRacingMode.ERM_MeleeRacing:
                    ins.WriteInt(3);
                    break;
                case EnumRacingMode.ERM_DieOutRacing:
                    ins.WriteInt(4);
                    break;
                case EnumRacingMode.ERM_SpeedUpRacing:
                    ins.WriteInt(5);
                    break;
                case EnumRacingMode.ERM_ObstacleRacing:
                    ins.WriteInt(6);
                    break;
                case EnumRacingMode.ERM_MeanSpeedRacing:
                    ins.WriteInt(7);
                    break;
                case EnumRacingMode.ERM_BoosRacing:
                    ins.WriteInt(8);
                    break;
            }
        }
        /// <summary>
        /// Codes 0 to 8 map to the nine racing modes. A zero in the stream is a real mode here, and
        /// values from 9 up throw.
        /// </summary>
        public static void EnumRacingMode_Read(VirtualWorld.OutStream os, out EnumRacingMode v)
        {
            int val = os.ReadInt();
            switch (val)
            {
                case 0:
                    v = EnumRacingMode.ERM_DrivingLicenseTest;
                    break;
                case 1:
                    v = EnumRacingMode.ERM_LivingRacing;
                    break;
                case 2:
                    v = EnumRacingMode.ERM_SpeedRacing;
                    break;
                case 3:
                    v = EnumRacingMode.ERM_MeleeRacing;
                    break;
                case 4:
                    v = EnumRacingMode.ERM_DieOutRacing;
                    break;
                case 5:
                    v = EnumRacingMode.ERM_SpeedUpRacing;
                    break;
                case 6:
                    v = EnumRacingMode.ERM_ObstacleRacing;
                    break;
                case 7:
                    v = EnumRacingMode.ERM_MeanSpeedRacing;
                    break;
                case 8:
                    v = EnumRacingMode.ERM_BoosRacing;
                    break;
                default:
                    throw new System.Exception("unknown enumeration member!");
            }
        }
        /// <summary>
        /// Unknown takes 0 and the five result kinds take 1 to 5.
        /// </summary>
        public static void EnumRacingResultType_Write(VirtualWorld.InStream ins, EnumRacingResultType v)
        {
            switch (v)
            {
                case EnumRacingResultType.ERRT_Unknown:
                    ins.WriteInt(0);
                    break;
                case EnumRacingResultType.ERRT_Time:
                    ins.WriteInt(1);
                    break;
                case EnumRacingResultType.ERRT_Ranking:
                    ins.WriteInt(2);
                    break;
                case EnumRacingResultType.ERRT_MeanSpeed:
                    ins.WriteInt(3);
                    break;
                case EnumRacingResultType.ERRT_LeftTime:
                    ins.WriteInt(4);
                    break;
                case EnumRacingResultType.ERRT_LeftBloodRate:
                    ins.WriteInt(5);
                    break;
            }
        }
        /// <summary>
        /// Accepts only 0 to 5. A result type read from a stream with any other code throws instead
        /// of defaulting to ERRT_Unknown.
        /// </summary>
        public static void EnumRacingResultType_Read(VirtualWorld.OutStream os, out EnumRacingResultType v)
        {
            int val = os.ReadInt();
            switch (val)
            {
                case 0:
                    v = EnumRacingResultType.ERRT_Unknown;
                    break;
                case 1:
                    v = EnumRacingResultType.ERRT_Time;
                    break;
                case 2:
                    v = EnumRacingResultType.ERRT_Ranking;
                    break;
                case 3:
                    v = EnumRacingResultType.ERRT_MeanSpeed;
                    break;
                case 4:
                    v = EnumRacingResultType.ERRT_LeftTime;
                    break;
                case 5:
                    v = EnumRacingResultType.ERRT_LeftBloodRate;
                    break;
                default:
                    throw new System.Exception("unknown enumeration member!");
            }
        }
        /// <summary>
        /// Three members coded 0 to 2: unknown, level and experience.
        /// </summary>
        public static void EnumRoleProp_Write(VirtualWorld.InStream ins, EnumRoleProp v)
        {
            switch (v)
            {
                case EnumRoleProp.ERP_Unknown:
                    ins.WriteInt(0);
                    break;
                case EnumRoleProp.ERP_RoleLevel:
                    ins.WriteInt(1);
                    break;
                case EnumRoleProp.ERP_RoleExp:
                    ins.WriteInt(2);
                    break;
            }
        }
        /// <summary>
        /// Reads the int and maps 0 to 2 back to the role property. Any other code throws.
        /// </summary>
        public static void EnumRoleProp_Read(VirtualWorld.OutStream os, out EnumRoleProp v)
        {
            int val = os.ReadInt();
            switch (val)
            {
                case 0:
                    v = EnumRoleProp.ERP_Unknown;
                    break;
                case 1:
                    v = EnumRoleProp.ERP_RoleLevel;
                    break;
                case 2:
                    v = EnumRoleProp.ERP_RoleExp;
                    break;
                default:
                    throw new System.Exception("unknown enumeration member!");
            }
        }
        /// <summary>
        /// Codes 0 to 4, with EDRT_All taking 4 after the three specific types. Like the other enum
        /// writers, it emits a single int, which a reader for this type must map back with the same
        /// table.
        /// </summary>
        public static void EnumDailyRacingType_Write(VirtualWorld.InStream ins, EnumDailyRacingType v)
        {
            switch (v)
            {
                case EnumDailyRacingType.EDRT_Unknown:
                    ins.WriteInt(0);
                    break;
                case EnumDailyRacingType.EDRT_DailyRacing:
                    ins.WriteInt(1);
                    break;
                case EnumDailyRacingType.EDRT_DailyChampionships:
                    ins.WriteInt(2);
                    break;
                case EnumDailyRacingType.EDRT_WorldBossFight:
                    ins.WriteInt(3);
                    break;
                case EnumDailyRacingType.EDRT_All:
                    ins.WriteInt(4);
                    break;
            }
        }
    }
}
