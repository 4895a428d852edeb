/*
 * Defines protobuf-net message contracts for shared game data, including equipment and its
 * attributes, shop entries, goods and cards, guide state, server endpoints, monster spawns, role
 * level data and a task dispatch request. Each scalar property keeps its value in a private
 * nullable field, so an object can tell "never set" apart from "set to the default". The getter
 * hides that difference by returning 0, false or an empty string. The matching ShouldSerialize
 * method reports presence so the serializer writes only assigned fields, and the Reset method
 * returns a field to the unset state. EquipInfo holds AttributeInfo entries, and PredictionShop
 * holds CardInfo entries.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Logic
{
    /// <summary>
    /// One attribute entry on a piece of equipment, carried inside EquipInfo.attributeLists. Every
    /// member is an optional int on the wire. Field numbers 1 to 5 identify the members in the
    /// encoded bytes, so renumbering or reusing a number breaks decoding of data written with the
    /// old numbers.
    /// </summary>
    [ProtoContract]
    public class AttributeInfo
    {
        /// <summary>
        /// A null backing value means the field was never assigned or was cleared by its Reset
        /// method. That state is separate from holding 0, and only the ShouldSerialize method
        /// exposes it.
        /// </summary>
        private int? __pbn__attrType;
        private int? __pbn__attrValueType;
        private int? __pbn__attrValue;
        private int? __pbn__attrQuality;
        private int? __pbn__Index;

        /// <summary>
        /// Tag 1 is what goes on the wire; the property name does not. Renaming the property is
        /// harmless to encoding, but changing the number is not.
        /// </summary>
        [ProtoMember(1)]
        public int attrType
        {
            // When unset this returns 0, exactly as if 0 had been stored. A caller that must tell
            // the two apart has to use ShouldSerializeattrType rather than the value.
            get { return __pbn__attrType.GetValueOrDefault(); }
            set { __pbn__attrType = value; }
        }
        /// <summary>
        /// protobuf-net calls this by naming convention to decide whether to emit tag 1. Example: a
        /// new instance reads attrType as 0 and returns false here, so nothing is written. After
        /// attrType = 0 it still reads 0 but returns true, and a zero-valued field 1 is encoded.
        /// </summary>
        public bool ShouldSerializeattrType() { return __pbn__attrType.HasValue; }
        /// <summary>
        /// Clears the value back to null, so the getter yields 0 and the field is omitted again on
        /// the next serialization. This differs from assigning 0, which would still be written.
        /// </summary>
        public void ResetattrType() { __pbn__attrType = null; }

        [ProtoMember(2)]
        public int attrValueType
        {
            get { return __pbn__attrValueType.GetValueOrDefault(); }
            set { __pbn__attrValueType = value; }
        }
        public bool ShouldSerializeattrValueType() { return __pbn__attrValueType.HasValue; }
        public void ResetattrValueType() { __pbn__attrValueType = null; }

        [ProtoMember(3)]
        public int attrValue
        {
            get { return __pbn__attrValue.GetValueOrDefault(); }
            set { __pbn__attrValue = value; }
        }
        public bool ShouldSerializeattrValue() { return __pbn__attrValue.HasValue; }
        public void ResetattrValue() { __pbn__attrValue = null; }

        [ProtoMember(4)]
        public int attrQuality
        {
            get { return __pbn__attrQuality.GetValueOrDefault(); }
            set { __pbn__attrQuality = value; }
        }
        public bool ShouldSerializeattrQuality() { return __pbn__attrQuality.HasValue; }
        public void ResetattrQuality() { __pbn__attrQuality = null; }

        /// <summary>
        /// Name only sets the field name used for schema purposes; the binary encoding still
        /// identifies this member by tag 5 alone.
        /// </summary>
        [ProtoMember(5, Name = @"index")]
        public int Index
        {
            get { return __pbn__Index.GetValueOrDefault(); }
            set { __pbn__Index = value; }
        }
        public bool ShouldSerializeIndex() { return __pbn__Index.HasValue; }
        public void ResetIndex() { __pbn__Index = null; }
    }

    /// <summary>
    /// One owned piece of equipment. It combines scalar stats, two string identifiers, a repeated
    /// list of AttributeInfo messages and a packed-style int array of slot types. Tags 1 to 10 are
    /// fixed identities on the wire.
    /// </summary>
    [ProtoContract]
    public class EquipInfo
    {
        /// <summary>
        /// String fields follow the same presence rule as the ints: null means unset, so an
        /// explicitly stored empty string is still distinguishable from absence.
        /// </summary>
        private string __pbn__Equiptor;
        private int? __pbn__equipId;
        private int? __pbn__equipLv;
        private string __pbn__primaryId;
        private int? __pbn__enchantNumber;
        private int? __pbn__Exp;
        private int? __pbn__equipPart;
        private bool? __pbn__isLock;

        /// <summary>
        /// DefaultValue("") matches what the getter returns for an unset value. The two therefore
        /// agree on what the property looks like when nothing was received.
        /// </summary>
        [ProtoMember(1, Name = @"equiptor"), DefaultValue("")]
        public string Equiptor
        {
            // The null-coalescing fallback means callers never get null back, even after
            // ResetEquiptor or on a freshly created instance.
            get { return __pbn__Equiptor ?? string.Empty; }
            set { __pbn__Equiptor = value; }
        }
        /// <summary>
        /// Presence is judged by null, not by emptiness. Example: after Equiptor = "" this returns
        /// true and an empty string is encoded for tag 1. A never-assigned Equiptor returns false
        /// and the tag is skipped, though both read back as "".
        /// </summary>
        public bool ShouldSerializeEquiptor() { return __pbn__Equiptor != null; }
        public void ResetEquiptor() { __pbn__Equiptor = null; }

        [ProtoMember(2)]
        public int equipId
        {
            get { return __pbn__equipId.GetValueOrDefault(); }
            set { __pbn__equipId = value; }
        }
        public bool ShouldSerializeequipId() { return __pbn__equipId.HasValue; }
        public void ResetequipId() { __pbn__equipId = null; }

        [ProtoMember(3)]
        public int equipLv
        {
            get { return __pbn__equipLv.GetValueOrDefault(); }
            set { __pbn__equipLv = value; }
        }
        public bool ShouldSerializeequipLv() { return __pbn__equipLv.HasValue; }
        public void ResetequipLv() { __pbn__equipLv = null; }

        /// <summary>
        /// Another identifier carried as text with the same null-versus-empty handling as Equiptor.
        /// The same shape appears on GoodsData.primaryId and CardInfo.soldierId.
        /// </summary>
        [ProtoMember(4), DefaultValue("")]
        public string primaryId
        {
            get { return __pbn__primaryId ?? string.Empty; }
            set { __pbn__primaryId = value; }
        }
        public bool ShouldSerializeprimaryId() { return __pbn__primaryId != null; }
        public void ResetprimaryId() { __pbn__primaryId = null; }

        [ProtoMember(5)]
        public int enchantNumber
        {
            get { return __pbn__enchantNumber.GetValueOrDefault(); }
            set { __pbn__enchantNumber = value; }
        }
        public bool ShouldSerializeenchantNumber() { return __pbn__enchantNumber.HasValue; }
        public void ResetenchantNumber() { __pbn__enchantNumber = null; }

        /// <summary>
        /// A repeated nested message. The setter is private, so callers add or remove entries on
        /// the existing list rather than replacing it. The list has no presence flag; an empty list
        /// simply encodes no tag-6 entries.
        /// </summary>
        [ProtoMember(6, Name = @"attributeList")]
        public List<AttributeInfo> attributeLists { get; private set; }

        [ProtoMember(7, Name = @"exp")]
        public int Exp
        {
            get { return __pbn__Exp.GetValueOrDefault(); }
            set { __pbn__Exp = value; }
        }
        public bool ShouldSerializeExp() { return __pbn__Exp.HasValue; }
        public void ResetExp() { __pbn__Exp = null; }

        [ProtoMember(8)]
        public int equipPart
        {
            get { return __pbn__equipPart.GetValueOrDefault(); }
            set { __pbn__equipPart = value; }
        }
        public bool ShouldSerializeequipPart() { return __pbn__equipPart.HasValue; }
        public void ResetequipPart() { __pbn__equipPart = null; }

        [ProtoMember(9)]
        public bool isLock
        {
            // A bool backed by bool?, so an explicit false is written when assigned, while an
            // unset lock state is omitted and still reads as false.
            get { return __pbn__isLock.GetValueOrDefault(); }
            set { __pbn__isLock = value; }
        }
        public bool ShouldSerializeisLock() { return __pbn__isLock.HasValue; }
        public void ResetisLock() { __pbn__isLock = null; }

        /// <summary>
        /// Unlike attributeLists, this array is not created by the constructor and has a public
        /// setter. It is null until assigned, so readers must handle null as well as an empty
        /// array.
        /// </summary>
        [ProtoMember(10, Name = @"slotTypeList")]
        public int[] slotTypeLists { get; set; }

        /// <summary>
        /// The constructor is the only place attributeLists is assigned, so it starts as an empty,
        /// non-null list for both hand-built instances and ones the serializer creates.
        /// </summary>
        public EquipInfo()
        {
            this.attributeLists = new List<AttributeInfo>();
        }
    }

    /// <summary>
    /// A shop entry pairing a goods identifier with a purchase count, both optional ints on tags 1
    /// and 2.
    /// </summary>
    [ProtoContract]
    public class ShopPeck
    {
        private int? __pbn__goodsId;
        private int? __pbn__buyNum;

        [ProtoMember(1)]
        public int goodsId
        {
            get { return __pbn__goodsId.GetValueOrDefault(); }
            set { __pbn__goodsId = value; }
        }
        public bool ShouldSerializegoodsId() { return __pbn__goodsId.HasValue; }
        public void ResetgoodsId() { __pbn__goodsId = null; }

        [ProtoMember(2)]
        public int buyNum
        {
            get { return __pbn__buyNum.GetValueOrDefault(); }
            set { __pbn__buyNum = value; }
        }
        public bool ShouldSerializebuyNum() { return __pbn__buyNum.HasValue; }
        public void ResetbuyNum() { __pbn__buyNum = null; }
    }

    /// <summary>
    /// A shop entry with a goods identifier and a firstRecharge value. Both are plain optional
    /// ints; the meaning of firstRecharge's values is not defined here.
    /// </summary>
    [ProtoContract]
    public class ShopDiamond
    {
        private int? __pbn__goodsId;
        private int? __pbn__firstRecharge;

        [ProtoMember(1)]
        public int goodsId
        {
            get { return __pbn__goodsId.GetValueOrDefault(); }
            set { __pbn__goodsId = value; }
        }
        public bool ShouldSerializegoodsId() { return __pbn__goodsId.HasValue; }
        public void ResetgoodsId() { __pbn__goodsId = null; }

        [ProtoMember(2)]
        public int firstRecharge
        {
            get { return __pbn__firstRecharge.GetValueOrDefault(); }
            set { __pbn__firstRecharge = value; }
        }
        public bool ShouldSerializefirstRecharge() { return __pbn__firstRecharge.HasValue; }
        public void ResetfirstRecharge() { __pbn__firstRecharge = null; }
    }

    /// <summary>
    /// A shop entry combining a goods identifier, a nested EmailData message and an int expiry
    /// value.
    /// </summary>
    [ProtoContract]
    public class ShopReplenishment
    {
        private int? __pbn__goodsId;
        private int? __pbn__expireTime;

        [ProtoMember(1)]
        public int goodsId
        {
            get { return __pbn__goodsId.GetValueOrDefault(); }
            set { __pbn__goodsId = value; }
        }
        public bool ShouldSerializegoodsId() { return __pbn__goodsId.HasValue; }
        public void ResetgoodsId() { __pbn__goodsId = null; }

        /// <summary>
        /// A nested message with no nullable wrapper or ShouldSerialize method; its presence is
        /// simply whether the reference is null. It stays null until assigned or decoded.
        /// </summary>
        [ProtoMember(2)]
        public EmailData emailInfo { get; set; }

        /// <summary>
        /// Tag 3 is an int, so whatever time representation callers use must fit a 32-bit signed
        /// value. As with the other ints, unset reads as 0.
        /// </summary>
        [ProtoMember(3)]
        public int expireTime
        {
            get { return __pbn__expireTime.GetValueOrDefault(); }
            set { __pbn__expireTime = value; }
        }
        public bool ShouldSerializeexpireTime() { return __pbn__expireTime.HasValue; }
        public void ResetexpireTime() { __pbn__expireTime = null; }
    }

    /// <summary>
    /// A granted or listed item with a count, type, item and soldier config identifiers, a string
    /// primaryId and a slot-type array. Its tags 1 to 4 carry the same names as CardInfo's, but the
    /// two are separate contracts.
    /// </summary>
    [ProtoContract]
    public class GoodsData
    {
        private int? __pbn__Count;
        private int? __pbn__goodsType;
        private int? __pbn__itemId;
        private int? __pbn__configSoldierId;
        private string __pbn__primaryId;

        [ProtoMember(1, Name = @"count")]
        public int Count
        {
            get { return __pbn__Count.GetValueOrDefault(); }
            set { __pbn__Count = value; }
        }
        public bool ShouldSerializeCount() { return __pbn__Count.HasValue; }
        public void ResetCount() { __pbn__Count = null; }

        [ProtoMember(2)]
        public int goodsType
        {
            get { return __pbn__goodsType.GetValueOrDefault(); }
            set { __pbn__goodsType = value; }
        }
        public bool ShouldSerializegoodsType() { return __pbn__goodsType.HasValue; }
        public void ResetgoodsType() { __pbn__goodsType = null; }

        [ProtoMember(3)]
        public int itemId
        {
            get { return __pbn__itemId.GetValueOrDefault(); }
            set { __pbn__itemId = value; }
        }
        public bool ShouldSerializeitemId() { return __pbn__itemId.HasValue; }
        public void ResetitemId() { __pbn__itemId = null; }

        [ProtoMember(4)]
        public int configSoldierId
        {
            get { return __pbn__configSoldierId.GetValueOrDefault(); }
            set { __pbn__configSoldierId = value; }
        }
        public bool ShouldSerializeconfigSoldierId() { return __pbn__configSoldierId.HasValue; }
        public void ResetconfigSoldierId() { __pbn__configSoldierId = null; }

        [ProtoMember(5), DefaultValue("")]
        public string primaryId
        {
            get { return __pbn__primaryId ?? string.Empty; }
            set { __pbn__primaryId = value; }
        }
        public bool ShouldSerializeprimaryId() { return __pbn__primaryId != null; }
        public void ResetprimaryId() { __pbn__primaryId = null; }

        /// <summary>
        /// Like EquipInfo.slotTypeLists, this array is never initialised here and may be null on
        /// instances that did not receive tag 6.
        /// </summary>
        [ProtoMember(6, Name = @"slotTypeList")]
        public int[] slotTypeLists { get; set; }
    }

    /// <summary>
    /// Contains only tag 2, and there is no tag 1 member. Bytes encoded from ShopDiamond, which
    /// uses the same numbers, would decode here with tag 1 skipped as an unknown field.
    /// </summary>
    [ProtoContract]
    public class DiamondShop
    {
        private int? __pbn__firstRecharge;

        [ProtoMember(2)]
        public int firstRecharge
        {
            get { return __pbn__firstRecharge.GetValueOrDefault(); }
            set { __pbn__firstRecharge = value; }
        }
        public bool ShouldSerializefirstRecharge() { return __pbn__firstRecharge.HasValue; }
        public void ResetfirstRecharge() { __pbn__firstRecharge = null; }
    }

    /// <summary>
    /// Holds only tag 2, buyNum, which lines up with tag 2 of ShopPeck. Any tag-1 data in the input
    /// has no member here and is not read into this type.
    /// </summary>
    [ProtoContract]
    public class GiftPeckShop
    {
        private int? __pbn__buyNum;

        [ProtoMember(2)]
        public int buyNum
        {
            get { return __pbn__buyNum.GetValueOrDefault(); }
            set { __pbn__buyNum = value; }
        }
        public bool ShouldSerializebuyNum() { return __pbn__buyNum.HasValue; }
        public void ResetbuyNum() { __pbn__buyNum = null; }
    }

    /// <summary>
    /// Uses tags 3 and 4, so tag 3 lines up with ShopReplenishment.expireTime. Tags 1 and 2 have no
    /// members in this type.
    /// </summary>
    [ProtoContract]
    public class ReplenishmentShop
    {
        private int? __pbn__expireTime;
        private int? __pbn__addTurntableCount;

        [ProtoMember(3)]
        public int expireTime
        {
            get { return __pbn__expireTime.GetValueOrDefault(); }
            set { __pbn__expireTime = value; }
        }
        public bool ShouldSerializeexpireTime() { return __pbn__expireTime.HasValue; }
        public void ResetexpireTime() { __pbn__expireTime = null; }

        /// <summary>
        /// Optional int with no presence coupling to expireTime; either can be set without the
        /// other.
        /// </summary>
        [ProtoMember(4)]
        public int addTurntableCount
        {
            get { return __pbn__addTurntableCount.GetValueOrDefault(); }
            set { __pbn__addTurntableCount = value; }
        }
        public bool ShouldSerializeaddTurntableCount() { return __pbn__addTurntableCount.HasValue; }
        public void ResetaddTurntableCount() { __pbn__addTurntableCount = null; }
    }

    /// <summary>
    /// One card entry in a PredictionShop. Its members mirror GoodsData's first five tags, except
    /// that tag 5 is soldierId instead of primaryId.
    /// </summary>
    [ProtoContract]
    public class CardInfo
    {
        private int? __pbn__Count;
        private int? __pbn__goodsType;
        private int? __pbn__itemId;
        private int? __pbn__configSoldierId;
        private string __pbn__soldierId;

        [ProtoMember(1, Name = @"count")]
        public int Count
        {
            get { return __pbn__Count.GetValueOrDefault(); }
            set { __pbn__Count = value; }
        }
        public bool ShouldSerializeCount() { return __pbn__Count.HasValue; }
        public void ResetCount() { __pbn__Count = null; }

        [ProtoMember(2)]
        public int goodsType
        {
            get { return __pbn__goodsType.GetValueOrDefault(); }
            set { __pbn__goodsType = value; }
        }
        public bool ShouldSerializegoodsType() { return __pbn__goodsType.HasValue; }
        public void ResetgoodsType() { __pbn__goodsType = null; }

        [ProtoMember(3)]
        public int itemId
        {
            get { return __pbn__itemId.GetValueOrDefault(); }
            set { __pbn__itemId = value; }
        }
        public bool ShouldSerializeitemId() { return __pbn__itemId.HasValue; }
        public void ResetitemId() { __pbn__itemId = null; }

        [ProtoMember(4)]
        public int configSoldierId
        {
            get { return __pbn__configSoldierId.GetValueOrDefault(); }
            set { __pbn__configSoldierId = value; }
        }
        public bool ShouldSerializeconfigSoldierId() { return __pbn__configSoldierId.HasValue; }
        public void ResetconfigSoldierId() { __pbn__configSoldierId = null; }

        /// <summary>
        /// The fully qualified attribute name is equivalent to the DefaultValue used elsewhere in
        /// the file. An unset soldierId reads as "" and is not encoded.
        /// </summary>
        [ProtoMember(5), System.ComponentModel.DefaultValue("")]
        public string soldierId
        {
            get { return __pbn__soldierId ?? string.Empty; }
            set { __pbn__soldierId = value; }
        }
        public bool ShouldSerializesoldierId() { return __pbn__soldierId != null; }
        public void ResetsoldierId() { __pbn__soldierId = null; }
    }

    /// <summary>
    /// Pairs a selected index with a repeated list of CardInfo messages. Nothing here checks that
    /// selectIndex falls inside the bounds of cardInfoes.
    /// </summary>
    [ProtoContract]
    public class PredictionShop
    {
        private int? __pbn__selectIndex;

        [ProtoMember(1)]
        public int selectIndex
        {
            get { return __pbn__selectIndex.GetValueOrDefault(); }
            set { __pbn__selectIndex = value; }
        }
        public bool ShouldSerializeselectIndex() { return __pbn__selectIndex.HasValue; }
        public void ResetselectIndex() { __pbn__selectIndex = null; }

        /// <summary>
        /// Mapped to schema name "cardInfo" on tag 2. As with EquipInfo, the private setter means
        /// the list is modified in place rather than replaced.
        /// </summary>
        [ProtoMember(2, Name = @"cardInfo")]
        public List<CardInfo> cardInfoes { get; private set; }

        /// <summary>
        /// Creates the list up front so cardInfoes is non-null from construction.
        /// </summary>
        public PredictionShop()
        {
            this.cardInfoes = new List<CardInfo>();
        }
    }

    /// <summary>
    /// A pair of optional ints on tags 1 and 2. Its Status reads 0 both when unset and when
    /// explicitly 0; only ShouldSerializeStatus separates the two cases.
    /// </summary>
    [ProtoContract]
    public class GuideInfo
    {
        private int? __pbn__guideValue;
        private int? __pbn__Status;

        [ProtoMember(1)]
        public int guideValue
        {
            get { return __pbn__guideValue.GetValueOrDefault(); }
            set { __pbn__guideValue = value; }
        }
        public bool ShouldSerializeguideValue() { return __pbn__guideValue.HasValue; }
        public void ResetguideValue() { __pbn__guideValue = null; }

        [ProtoMember(2, Name = @"status")]
        public int Status
        {
            get { return __pbn__Status.GetValueOrDefault(); }
            set { __pbn__Status = value; }
        }
        public bool ShouldSerializeStatus() { return __pbn__Status.HasValue; }
        public void ResetStatus() { __pbn__Status = null; }
    }

    /// <summary>
    /// An endpoint entry with a numeric type and two string fields. Port is carried as text, so
    /// callers parse it themselves if they need a number.
    /// </summary>
    [ProtoContract]
    public class Server
    {
        private int? __pbn__serverType;
        private string __pbn__Ip;
        private string __pbn__Port;

        [ProtoMember(1)]
        public int serverType
        {
            get { return __pbn__serverType.GetValueOrDefault(); }
            set { __pbn__serverType = value; }
        }
        public bool ShouldSerializeserverType() { return __pbn__serverType.HasValue; }
        public void ResetserverType() { __pbn__serverType = null; }

        /// <summary>
        /// Schema name "ip" on tag 2. An unset address reads as "" and is omitted from the
        /// encoding.
        /// </summary>
        [ProtoMember(2, Name = @"ip"), DefaultValue("")]
        public string Ip
        {
            get { return __pbn__Ip ?? string.Empty; }
            set { __pbn__Ip = value; }
        }
        public bool ShouldSerializeIp() { return __pbn__Ip != null; }
        public void ResetIp() { __pbn__Ip = null; }

        [ProtoMember(3, Name = @"port"), DefaultValue("")]
        public string Port
        {
            get { return __pbn__Port ?? string.Empty; }
            set { __pbn__Port = value; }
        }
        public bool ShouldSerializePort() { return __pbn__Port != null; }
        public void ResetPort() { __pbn__Port = null; }
    }

    /// <summary>
    /// A spawned monster or entity description with level, identifier, integer position, camp,
    /// type, wave index, entity type and direction, on tags 1 to 10.
    /// </summary>
    [ProtoContract]
    public class MonsterInfo
    {
        private int? __pbn__monsterLv;
        private int? __pbn__monsterId;
        private int? __pbn__posX;
        private int? __pbn__posY;
        private int? __pbn__posZ;
        private int? __pbn__Camp;
        private int? __pbn__monsterType;
        private int? __pbn__waveIndex;
        private int? __pbn__entityType;
        private int? __pbn__Dir;

        [ProtoMember(1)]
        public int monsterLv
        {
            get { return __pbn__monsterLv.GetValueOrDefault(); }
            set { __pbn__monsterLv = value; }
        }
        public bool ShouldSerializemonsterLv() { return __pbn__monsterLv.HasValue; }
        public void ResetmonsterLv() { __pbn__monsterLv = null; }

        [ProtoMember(2)]
        public int monsterId
        {
            get { return __pbn__monsterId.GetValueOrDefault(); }
            set { __pbn__monsterId = value; }
        }
        public bool ShouldSerializemonsterId() { return __pbn__monsterId.HasValue; }
        public void ResetmonsterId() { __pbn__monsterId = null; }

        /// <summary>
        /// Positions are whole ints, so any fractional coordinate must be scaled or rounded by the
        /// producer before assignment.
        /// </summary>
        [ProtoMember(3)]
        public int posX
        {
            get { return __pbn__posX.GetValueOrDefault(); }
            set { __pbn__posX = value; }
        }
        public bool ShouldSerializeposX() { return __pbn__posX.HasValue; }
        public void ResetposX() { __pbn__posX = null; }

        [ProtoMember(4)]
        public int posY
        {
            get { return __pbn__posY.GetValueOrDefault(); }
            set { __pbn__posY = value; }
        }
        public bool ShouldSerializeposY() { return __pbn__posY.HasValue; }
        public void ResetposY() { __pbn__posY = null; }

        [ProtoMember(5)]
        public int posZ
        {
            get { return __pbn__posZ.GetValueOrDefault(); }
            set { __pbn__posZ = value; }
        }
        public bool ShouldSerializeposZ() { return __pbn__posZ.HasValue; }
        public void ResetposZ() { __pbn__posZ = null; }

        [ProtoMember(6, Name = @"camp")]
        public int Camp
        {
            get { return __pbn__Camp.GetValueOrDefault(); }
            set { __pbn__Camp = value; }
        }
        public bool ShouldSerializeCamp() { return __pbn__Camp.HasValue; }
        public void ResetCamp() { __pbn__Camp = null; }

        [ProtoMember(7)]
        public int monsterType
        {
            get { return __pbn__monsterType.GetValueOrDefault(); }
            set { __pbn__monsterType = value; }
        }
        public bool ShouldSerializemonsterType() { return __pbn__monsterType.HasValue; }
        public void ResetmonsterType() { __pbn__monsterType = null; }

        [ProtoMember(8)]
        public int waveIndex
        {
            get { return __pbn__waveIndex.GetValueOrDefault(); }
            set { __pbn__waveIndex = value; }
        }
        public bool ShouldSerializewaveIndex() { return __pbn__waveIndex.HasValue; }
        public void ResetwaveIndex() { __pbn__waveIndex = null; }

        [ProtoMember(9)]
        public int entityType
        {
            get { return __pbn__entityType.GetValueOrDefault(); }
            set { __pbn__entityType = value; }
        }
        public bool ShouldSerializeentityType() { return __pbn__entityType.HasValue; }
        public void ResetentityType() { __pbn__entityType = null; }

        /// <summary>
        /// Schema name "dir" on tag 10. It is an int with no range checks; any value round-trips
        /// unchanged.
        /// </summary>
        [ProtoMember(10, Name = @"dir")]
        public int Dir
        {
            get { return __pbn__Dir.GetValueOrDefault(); }
            set { __pbn__Dir = value; }
        }
        public bool ShouldSerializeDir() { return __pbn__Dir.HasValue; }
        public void ResetDir() { __pbn__Dir = null; }
    }

    /// <summary>
    /// Level, experience and two resource amounts for a role, each an independent optional int on
    /// tags 1 to 4.
    /// </summary>
    [ProtoContract]
    public class RoleUpgradeData
    {
        private int? __pbn__roleLv;
        private int? __pbn__roleExp;
        private int? __pbn__Vitality;
        private int? __pbn__surAncientEnergy;

        [ProtoMember(1)]
        public int roleLv
        {
            get { return __pbn__roleLv.GetValueOrDefault(); }
            set { __pbn__roleLv = value; }
        }
        public bool ShouldSerializeroleLv() { return __pbn__roleLv.HasValue; }
        public void ResetroleLv() { __pbn__roleLv = null; }

        [ProtoMember(2)]
        public int roleExp
        {
            get { return __pbn__roleExp.GetValueOrDefault(); }
            set { __pbn__roleExp = value; }
        }
        public bool ShouldSerializeroleExp() { return __pbn__roleExp.HasValue; }
        public void ResetroleExp() { __pbn__roleExp = null; }

        [ProtoMember(3, Name = @"vitality")]
        public int Vitality
        {
            get { return __pbn__Vitality.GetValueOrDefault(); }
            set { __pbn__Vitality = value; }
        }
        public bool ShouldSerializeVitality() { return __pbn__Vitality.HasValue; }
        public void ResetVitality() { __pbn__Vitality = null; }

        [ProtoMember(4)]
        public int surAncientEnergy
        {
            get { return __pbn__surAncientEnergy.GetValueOrDefault(); }
            set { __pbn__surAncientEnergy = value; }
        }
        public bool ShouldSerializesurAncientEnergy() { return __pbn__surAncientEnergy.HasValue; }
        public void ResetsurAncientEnergy() { __pbn__surAncientEnergy = null; }
    }

    /// <summary>
    /// A request with a command number, a repeated list of soldier identifiers and a task
    /// identifier string.
    /// </summary>
    [ProtoContract]
    public class TaskDispatchReq
    {
        private int? __pbn__Cmd;
        private string __pbn__taskId;

        [ProtoMember(1, Name = @"cmd")]
        public int Cmd
        {
            get { return __pbn__Cmd.GetValueOrDefault(); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd() { return __pbn__Cmd.HasValue; }
        public void ResetCmd() { __pbn__Cmd = null; }

        /// <summary>
        /// Repeated strings on tag 2. It has no Name override, so the schema name is the property
        /// name. Duplicates in the list are kept as given, because nothing filters them.
        /// </summary>
        [ProtoMember(2)]
        public List<string> dispatchSoldiers { get; private set; }

        /// <summary>
        /// Tag 3 holds text, so an explicitly assigned empty taskId is still sent, while an unset
        /// one is not.
        /// </summary>
        [ProtoMember(3), DefaultValue("")]
        public string taskId
        {
            get { return __pbn__taskId ?? string.Empty; }
            set { __pbn__taskId = value; }
        }
        public bool ShouldSerializetaskId() { return __pbn__taskId != null; }
        public void ResettaskId() { __pbn__taskId = null; }

        /// <summary>
        /// Initialises dispatchSoldiers so callers can add to it immediately without a null check.
        /// </summary>
        public TaskDispatchReq()
        {
            this.dispatchSoldiers = new List<string>();
        }
    }
}
