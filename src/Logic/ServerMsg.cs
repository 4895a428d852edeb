/*
 * Declares protobuf-net message contracts for placing orders, checking purchases and fetching
 * order results, plus per-channel result payloads nested inside the place-order response. Each
 * scalar field is kept in a nullable backing field so the message records whether a value was set.
 * Getters fall back to 0 or an empty string, ShouldSerializeX reports whether the backing field is
 * non-null, and ResetX returns it to unset. protobuf-net finds the ShouldSerialize and Reset
 * methods by name, so renaming a property without renaming its pair breaks presence tracking.
 * Field numbers, not property names, identify each field on the wire.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Logic
{
    [global::ProtoBuf.ProtoContract()]
    public class OrderPlaceReq
    {
        /// <summary>
        /// Null means the cmd field was never assigned or was reset. The getter turns that into 0,
        /// so a caller reading Cmd cannot tell an unset command from an explicit 0 without calling
        /// ShouldSerializeCmd.
        /// </summary>
        private int? __pbn__Cmd;
        /// <summary>
        /// Name only sets the schema field name, while field number 1 is what is encoded. Changing
        /// the number breaks compatibility with the peer; changing Name does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"cmd", IsRequired = false)]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        /// <summary>
        /// True after any assignment, including 0. protobuf-net asks this method whether to write
        /// the field, which is how presence is kept separate from the value itself.
        /// </summary>
        public bool ShouldSerializeCmd()
        {
            return __pbn__Cmd != null;
        }
        /// <summary>
        /// Returns the field to the unset state, so ShouldSerializeCmd becomes false and the getter
        /// yields 0 again. The int setter cannot do this, because it always stores a value.
        /// </summary>
        public void ResetCmd()
        {
            __pbn__Cmd = null;
        }

        /// <summary>
        /// Same presence pattern as Cmd, on field 2. A productId of 0 read from the getter may mean
        /// the field was absent from the decoded message.
        /// </summary>
        private int? __pbn__productId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int productId
        {
            get { return __pbn__productId ?? default(int); }
            set { __pbn__productId = value; }
        }
        public bool ShouldSerializeproductId()
        {
            return __pbn__productId != null;
        }
        public void ResetproductId()
        {
            __pbn__productId = null;
        }

        /// <summary>
        /// channelType (3) and channelTypeEx (4) are independent int fields. Nothing in this class
        /// ties one to the other or limits their range, so any int that is assigned is sent.
        /// </summary>
        private int? __pbn__channelType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int channelType
        {
            get { return __pbn__channelType ?? default(int); }
            set { __pbn__channelType = value; }
        }
        public bool ShouldSerializechannelType()
        {
            return __pbn__channelType != null;
        }
        public void ResetchannelType()
        {
            __pbn__channelType = null;
        }

        /// <summary>
        /// Kept as its own nullable field, so setting channelType leaves channelTypeEx unset and
        /// vice versa.
        /// </summary>
        private int? __pbn__channelTypeEx;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int channelTypeEx
        {
            get { return __pbn__channelTypeEx ?? default(int); }
            set { __pbn__channelTypeEx = value; }
        }
        public bool ShouldSerializechannelTypeEx()
        {
            return __pbn__channelTypeEx != null;
        }
        public void ResetchannelTypeEx()
        {
            __pbn__channelTypeEx = null;
        }

        /// <summary>
        /// ProtoMember without IsRequired is still optional, because optional is protobuf-net's
        /// default, so this behaves like the other string fields in the class.
        /// </summary>
        private string __pbn__transactionId;
        [global::ProtoBuf.ProtoMember(5)]
        [global::System.ComponentModel.DefaultValue("")]
        public string transactionId
        {
            // A null backing field reads as an empty string, so callers never see null. An
            // explicitly assigned "" and an unset field look the same here and differ only in
            // ShouldSerializetransactionId.
            get { return __pbn__transactionId ?? ""; }
            // Assigning null through this setter has the same effect as calling
            // ResettransactionId.
            set { __pbn__transactionId = value; }
        }
        public bool ShouldSerializetransactionId()
        {
            return __pbn__transactionId != null;
        }
        public void ResettransactionId()
        {
            __pbn__transactionId = null;
        }

        /// <summary>
        /// Field 6 is carried as a length-delimited string. The class neither checks nor limits its
        /// content or size, so whatever is assigned is encoded as given.
        /// </summary>
        private string __pbn__Receipt;
        [global::ProtoBuf.ProtoMember(6, Name = @"receipt", IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Receipt
        {
            get { return __pbn__Receipt ?? ""; }
            set { __pbn__Receipt = value; }
        }
        public bool ShouldSerializeReceipt()
        {
            return __pbn__Receipt != null;
        }
        public void ResetReceipt()
        {
            __pbn__Receipt = null;
        }

    }

    /// <summary>
    /// Single-field payload nested as field 12 of OrderPlaceRsp. An instance whose orderId is unset
    /// still fills that slot and encodes as an empty submessage.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class AppStoreResult
    {
        private string __pbn__orderId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string orderId
        {
            get { return __pbn__orderId ?? ""; }
            set { __pbn__orderId = value; }
        }
        public bool ShouldSerializeorderId()
        {
            return __pbn__orderId != null;
        }
        public void ResetorderId()
        {
            __pbn__orderId = null;
        }

    }

    /// <summary>
    /// Nested as field 4 of OrderPlaceRsp. Its transactionId is field 1 within this message,
    /// numbered independently of field 5 in OrderPlaceReq.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PritaTecResult
    {
        private string __pbn__transactionId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string transactionId
        {
            get { return __pbn__transactionId ?? ""; }
            set { __pbn__transactionId = value; }
        }
        public bool ShouldSerializetransactionId()
        {
            return __pbn__transactionId != null;
        }
        public void ResettransactionId()
        {
            __pbn__transactionId = null;
        }
    }

    /// <summary>
    /// Nested as field 5 of OrderPlaceRsp and carries an order id and an integer price.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class Game4399Result
    {
        private string __pbn__orderId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string orderId
        {
            get { return __pbn__orderId ?? ""; }
            set { __pbn__orderId = value; }
        }
        public bool ShouldSerializeorderId()
        {
            return __pbn__orderId != null;
        }
        public void ResetorderId()
        {
            __pbn__orderId = null;
        }

        /// <summary>
        /// Price is an int here and is encoded as a varint. GameHuaWeiResult and GameJiuwanResult
        /// declare their field 2 price as a string, so these result types are not interchangeable
        /// on the wire even though the field names match.
        /// </summary>
        private int? __pbn__Price;
        [global::ProtoBuf.ProtoMember(2, Name = @"price", IsRequired = false)]
        public int Price
        {
            get { return __pbn__Price ?? default(int); }
            set { __pbn__Price = value; }
        }
        public bool ShouldSerializePrice()
        {
            return __pbn__Price != null;
        }
        public void ResetPrice()
        {
            __pbn__Price = null;
        }

    }

    /// <summary>
    /// Nested as field 6 of OrderPlaceRsp. It adds a notify URL (3) and an order signature (4) to
    /// the order id and int price.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class GameBiLiResult
    {
        private string __pbn__orderId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string orderId
        {
            get { return __pbn__orderId ?? ""; }
            set { __pbn__orderId = value; }
        }
        public bool ShouldSerializeorderId()
        {
            return __pbn__orderId != null;
        }
        public void ResetorderId()
        {
            __pbn__orderId = null;
        }

        private int? __pbn__Price;
        [global::ProtoBuf.ProtoMember(2, Name = @"price", IsRequired = false)]
        public int Price
        {
            get { return __pbn__Price ?? default(int); }
            set { __pbn__Price = value; }
        }
        public bool ShouldSerializePrice()
        {
            return __pbn__Price != null;
        }
        public void ResetPrice()
        {
            __pbn__Price = null;
        }

        /// <summary>
        /// notifyUrl is stored as an opaque string; this class does not parse or validate it.
        /// </summary>
        private string __pbn__notifyUrl;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string notifyUrl
        {
            get { return __pbn__notifyUrl ?? ""; }
            set { __pbn__notifyUrl = value; }
        }
        public bool ShouldSerializenotifyUrl()
        {
            return __pbn__notifyUrl != null;
        }
        public void ResetnotifyUrl()
        {
            __pbn__notifyUrl = null;
        }

        /// <summary>
        /// orderSign is stored and passed on exactly as assigned; nothing in this class computes or
        /// verifies it.
        /// </summary>
        private string __pbn__orderSign;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string orderSign
        {
            get { return __pbn__orderSign ?? ""; }
            set { __pbn__orderSign = value; }
        }
        public bool ShouldSerializeorderSign()
        {
            return __pbn__orderSign != null;
        }
        public void ResetorderSign()
        {
            __pbn__orderSign = null;
        }
    }

    /// <summary>
    /// Nested as field 7 of OrderPlaceRsp. Its field order differs from the other results:
    /// transactionId is 1, accessKey 2, price 3 and orderId 4. Code copied between result classes
    /// must keep each class's own numbers.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class GameViVoResult
    {
        private string __pbn__transactionId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string transactionId
        {
            get { return __pbn__transactionId ?? ""; }
            set { __pbn__transactionId = value; }
        }
        public bool ShouldSerializetransactionId()
        {
            return __pbn__transactionId != null;
        }
        public void ResettransactionId()
        {
            __pbn__transactionId = null;
        }

        /// <summary>
        /// accessKey is a plain optional string and reads as "" when unset, like the other string
        /// fields.
        /// </summary>
        private string __pbn__accessKey;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string accessKey
        {
            get { return __pbn__accessKey ?? ""; }
            set { __pbn__accessKey = value; }
        }
        public bool ShouldSerializeaccessKey()
        {
            return __pbn__accessKey != null;
        }
        public void ResetaccessKey()
        {
            __pbn__accessKey = null;
        }

        private int? __pbn__Price;
        [global::ProtoBuf.ProtoMember(3, Name = @"price", IsRequired = false)]
        public int Price
        {
            get { return __pbn__Price ?? default(int); }
            set { __pbn__Price = value; }
        }
        public bool ShouldSerializePrice()
        {
            return __pbn__Price != null;
        }
        public void ResetPrice()
        {
            __pbn__Price = null;
        }

        private string __pbn__orderId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string orderId
        {
            get { return __pbn__orderId ?? ""; }
            set { __pbn__orderId = value; }
        }
        public bool ShouldSerializeorderId()
        {
            return __pbn__orderId != null;
        }
        public void ResetorderId()
        {
            __pbn__orderId = null;
        }
    }

    /// <summary>
    /// Nested as field 8 of OrderPlaceRsp, with the same orderId-plus-int-price shape as
    /// Game4399Result. It is a separate type so each channel keeps its own slot in the response.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class GameXiaoMiResult
    {
        private string __pbn__orderId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string orderId
        {
            get { return __pbn__orderId ?? ""; }
            set { __pbn__orderId = value; }
        }
        public bool ShouldSerializeorderId()
        {
            return __pbn__orderId != null;
        }
        public void ResetorderId()
        {
            __pbn__orderId = null;
        }

        private int? __pbn__Price;
        [global::ProtoBuf.ProtoMember(2, Name = @"price", IsRequired = false)]
        public int Price
        {
            get { return __pbn__Price ?? default(int); }
            set { __pbn__Price = value; }
        }
        public bool ShouldSerializePrice()
        {
            return __pbn__Price != null;
        }
        public void ResetPrice()
        {
            __pbn__Price = null;
        }
    }

    /// <summary>
    /// Nested as field 9 of OrderPlaceRsp. It carries order id, price, sign and notify URL, all as
    /// strings.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class GameHuaWeiResult
    {
        private string __pbn__orderId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string orderId
        {
            get { return __pbn__orderId ?? ""; }
            set { __pbn__orderId = value; }
        }
        public bool ShouldSerializeorderId()
        {
            return __pbn__orderId != null;
        }
        public void ResetorderId()
        {
            __pbn__orderId = null;
        }

        /// <summary>
        /// Price here is a string, unlike the int price in most other results. When unset, the
        /// getter yields "" rather than 0, so code that parses it into a number must handle the
        /// empty case.
        /// </summary>
        private string __pbn__Price;
        [global::ProtoBuf.ProtoMember(2, Name = @"price", IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Price
        {
            get { return __pbn__Price ?? ""; }
            set { __pbn__Price = value; }
        }
        public bool ShouldSerializePrice()
        {
            return __pbn__Price != null;
        }
        public void ResetPrice()
        {
            __pbn__Price = null;
        }

        private string __pbn__Sign;
        /// <summary>
        /// Sign is held as given; this class does not check it against the other fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"sign", IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Sign
        {
            get { return __pbn__Sign ?? ""; }
            set { __pbn__Sign = value; }
        }
        public bool ShouldSerializeSign()
        {
            return __pbn__Sign != null;
        }
        public void ResetSign()
        {
            __pbn__Sign = null;
        }

        private string __pbn__notifyUrl;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string notifyUrl
        {
            get { return __pbn__notifyUrl ?? ""; }
            set { __pbn__notifyUrl = value; }
        }
        public bool ShouldSerializenotifyUrl()
        {
            return __pbn__notifyUrl != null;
        }
        public void ResetnotifyUrl()
        {
            __pbn__notifyUrl = null;
        }
    }

    /// <summary>
    /// Has no fields. A non-null instance assigned to OrderPlaceRsp.gameTencentResult is written as
    /// an empty submessage, so only its presence carries information; null leaves field 10 out.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class GameTencentResult
    {
    }

    /// <summary>
    /// Nested as field 11 of OrderPlaceRsp. It carries order id, int price and notify URL.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class GameOppoResult
    {
        private string __pbn__orderId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string orderId
        {
            get { return __pbn__orderId ?? ""; }
            set { __pbn__orderId = value; }
        }
        public bool ShouldSerializeorderId()
        {
            return __pbn__orderId != null;
        }
        public void ResetorderId()
        {
            __pbn__orderId = null;
        }

        /// <summary>
        /// Int price, encoded as a varint. A decoded value of 0 with ShouldSerializePrice false
        /// means the price was absent.
        /// </summary>
        private int? __pbn__Price;
        [global::ProtoBuf.ProtoMember(2, Name = @"price", IsRequired = false)]
        public int Price
        {
            get { return __pbn__Price ?? default(int); }
            set { __pbn__Price = value; }
        }
        public bool ShouldSerializePrice()
        {
            return __pbn__Price != null;
        }
        public void ResetPrice()
        {
            __pbn__Price = null;
        }

        private string __pbn__notifyUrl;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string notifyUrl
        {
            get { return __pbn__notifyUrl ?? ""; }
            set { __pbn__notifyUrl = value; }
        }
        public bool ShouldSerializenotifyUrl()
        {
            return __pbn__notifyUrl != null;
        }
        public void ResetnotifyUrl()
        {
            __pbn__notifyUrl = null;
        }
    }

    /// <summary>
    /// Nested as field 13 of OrderPlaceRsp, with the same three fields as GameOppoResult except
    /// that price is a string.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class GameJiuwanResult
    {
        private string __pbn__orderId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string orderId
        {
            get { return __pbn__orderId ?? ""; }
            set { __pbn__orderId = value; }
        }
        public bool ShouldSerializeorderId()
        {
            return __pbn__orderId != null;
        }
        public void ResetorderId()
        {
            __pbn__orderId = null;
        }

        /// <summary>
        /// String price, like GameHuaWeiResult. An unset price reads as "" rather than 0.
        /// </summary>
        private string __pbn__Price;
        [global::ProtoBuf.ProtoMember(2, Name = @"price", IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Price
        {
            get { return __pbn__Price ?? ""; }
            set { __pbn__Price = value; }
        }
        public bool ShouldSerializePrice()
        {
            return __pbn__Price != null;
        }
        public void ResetPrice()
        {
            __pbn__Price = null;
        }

        private string __pbn__notifyUrl;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string notifyUrl
        {
            get { return __pbn__notifyUrl ?? ""; }
            set { __pbn__notifyUrl = value; }
        }
        public bool ShouldSerializenotifyUrl()
        {
            return __pbn__notifyUrl != null;
        }
        public void ResetnotifyUrl()
        {
            __pbn__notifyUrl = null;
        }
    }

    /// <summary>
    /// Response to OrderPlaceReq. It holds a status code, an optional extra message, the channel
    /// type, ten nested per-channel result slots numbered 4 to 13, and gaPrice. Each slot is a
    /// plain reference property, so null means absent; nothing here enforces that only one slot is
    /// filled or that the filled one matches channelType.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class OrderPlaceRsp
    {
        /// <summary>
        /// An unset code reads as 0; use ShouldSerializeCode to tell an absent code from an
        /// explicit 0.
        /// </summary>
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name = @"code", IsRequired = false)]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode()
        {
            return __pbn__Code != null;
        }
        public void ResetCode()
        {
            __pbn__Code = null;
        }

        /// <summary>
        /// Nested message of a type declared elsewhere. protobuf-net omits it when null, and it
        /// stays null when the field is missing on decode.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public ExtraMessage extraMessage { get; set; }

        private int? __pbn__channelType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int channelType
        {
            get { return __pbn__channelType ?? default(int); }
            set { __pbn__channelType = value; }
        }
        public bool ShouldSerializechannelType()
        {
            return __pbn__channelType != null;
        }
        public void ResetchannelType()
        {
            __pbn__channelType = null;
        }

        /// <summary>
        /// Reference-typed nested results need no ShouldSerialize pair, because null already marks
        /// them as absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public PritaTecResult pritaTecResult { get; set; }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public Game4399Result game4399Result { get; set; }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
        public GameBiLiResult gameBiLiResult { get; set; }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
        public GameViVoResult gameViVoResult { get; set; }
        [global::ProtoBuf.ProtoMember(8, IsRequired = false)]
        public GameXiaoMiResult gameXiaoMiResult { get; set; }
        [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
        public GameHuaWeiResult gameHuaWeiResult { get; set; }
        [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
        public GameTencentResult gameTencentResult { get; set; }
        [global::ProtoBuf.ProtoMember(11, IsRequired = false)]
        public GameOppoResult gameOppoResult { get; set; }
        [global::ProtoBuf.ProtoMember(12, IsRequired = false)]
        public AppStoreResult appStoreResult { get; set; }
        [global::ProtoBuf.ProtoMember(13, IsRequired = false)]
        public GameJiuwanResult gameJiuwanResult { get; set; }

        /// <summary>
        /// A double is encoded as a fixed 64-bit value, unlike the varint int fields. An unset
        /// gaPrice reads as 0.0.
        /// </summary>
        private double? __pbn__gaPrice;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false)]
        public double gaPrice
        {
            get { return __pbn__gaPrice ?? default(double); }
            set { __pbn__gaPrice = value; }
        }
        public bool ShouldSerializegaPrice()
        {
            return __pbn__gaPrice != null;
        }
        public void ResetgaPrice()
        {
            __pbn__gaPrice = null;
        }

    }

    /// <summary>
    /// One entry of AddOrderCheckReq.purchaseInfos. It carries the same product id, transaction id
    /// and receipt as OrderPlaceReq, but numbered 1 to 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PurchaseInfo
    {
        private int? __pbn__productId;
        [global::ProtoBuf.ProtoMember(1, IsRequired=false)]
        public int productId
        {
            get { return __pbn__productId ?? default(int); }
            set { __pbn__productId = value; }
        }
        /// <summary>
        /// Compact one-line forms of the same presence methods, with the same behaviour as the
        /// multi-line versions elsewhere in this file.
        /// </summary>
        public bool ShouldSerializeproductId() { return __pbn__productId != null; }
        public void ResetproductId() { __pbn__productId = null; }

        private string __pbn__transactionId;
        [global::ProtoBuf.ProtoMember(2)]
        [global::System.ComponentModel.DefaultValue("")]
        public string transactionId
        {
            get { return __pbn__transactionId ?? ""; }
            set { __pbn__transactionId = value; }
        }
        public bool ShouldSerializetransactionId() { return __pbn__transactionId != null; }
        public void ResettransactionId() { __pbn__transactionId = null; }

        private string __pbn__Receipt;
        [global::ProtoBuf.ProtoMember(3, Name = @"receipt", IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Receipt
        {
            get { return __pbn__Receipt ?? ""; }
            set { __pbn__Receipt = value; }
        }
        public bool ShouldSerializeReceipt() { return __pbn__Receipt != null; }
        public void ResetReceipt() { __pbn__Receipt = null; }

    }

    [global::ProtoBuf.ProtoContract()]
    public class AddOrderCheckReq
    {
        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name = @"cmd", IsRequired = false)]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
        public void ResetCmd() { __pbn__Cmd = null; }
        
        /// <summary>
        /// Repeated field 2. Each PurchaseInfo is written as its own entry in list order, and an
        /// empty list writes nothing. The private setter means callers add to the list instead of
        /// replacing it.
        /// </summary>
        [ProtoMember(2)]
        public List<PurchaseInfo> purchaseInfos { get; private set; }
        /// <summary>
        /// Creating the list here keeps purchaseInfos non-null for callers and gives protobuf-net a
        /// list to append decoded entries to. protobuf-net runs this parameterless constructor when
        /// it creates the instance during deserialization.
        /// </summary>
        public AddOrderCheckReq()
        {
            this.purchaseInfos = new List<PurchaseInfo>();
        }
    }

    /// <summary>
    /// Same code-plus-extraMessage shape as the first two fields of OrderPlaceRsp, without channel
    /// results.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class AddOrderCheckRsp
    {
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name =@"code", IsRequired = false)]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode()
        {
            return __pbn__Code != null;
        }
        public void ResetCode()
        {
            __pbn__Code = null;
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public ExtraMessage extraMessage { get; set; }
    }

    /// <summary>
    /// Requests an order result. orderId (2), transactionId (3), channelType (4) and uid (5) are
    /// each independently optional, so any combination may be sent and none is checked against the
    /// others.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class OrderResultGetReq
    {
        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name=@"cmd", IsRequired = false)]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd()
        {
            return __pbn__Cmd != null;
        }
        public void ResetCmd()
        {
            __pbn__Cmd = null;
        }

        /// <summary>
        /// orderId and transactionId are separate fields. Filling one does not fill the other, and
        /// an unset one reads as "".
        /// </summary>
        private string __pbn__orderId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string orderId
        {
            get { return __pbn__orderId ?? ""; }
            set { __pbn__orderId = value; }
        }
        public bool ShouldSerializeorderId()
        {
            return __pbn__orderId != null;
        }
        public void ResetorderId()
        {
            __pbn__orderId = null;
        }

        private string __pbn__transactionId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string transactionId
        {
            get { return __pbn__transactionId ?? ""; }
            set { __pbn__transactionId = value; }
        }
        public bool ShouldSerializetransactionId()
        {
            return __pbn__transactionId != null;
        }
        public void ResettransactionId()
        {
            __pbn__transactionId = null;
        }

        private int? __pbn__channelType;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int channelType
        {
            get { return __pbn__channelType ?? default(int); }
            set { __pbn__channelType = value; }
        }
        public bool ShouldSerializechannelType()
        {
            return __pbn__channelType != null;
        }
        public void ResetchannelType()
        {
            __pbn__channelType = null;
        }

        /// <summary>
        /// Uid is a string rather than an int, and reads as "" when unset.
        /// </summary>
        private string __pbn__Uid;
        [global::ProtoBuf.ProtoMember(5, Name = @"uid", IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Uid
        {
            get { return __pbn__Uid ?? ""; }
            set { __pbn__Uid = value; }
        }
        public bool ShouldSerializeUid()
        {
            return __pbn__Uid != null;
        }
        public void ResetUid()
        {
            __pbn__Uid = null;
        }
    }
}
