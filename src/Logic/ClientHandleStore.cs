/*
 * Holds two protobuf contracts: PredictionData carries a buy flag, an index, a prediction time and
 * a list of GoodsData, and LoginRewardStatus pairs an activity id with a status code. Every scalar
 * uses the same nullable-backed pattern. The public getter substitutes the type default, and the
 * matching ShouldSerialize method decides whether that field number is written. Through the
 * property alone, an absent field cannot be told apart from a zero.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Logic
{
    [ProtoContract]
    public class PredictionData
    {
        [ProtoMember(1)]
        public bool isBuy
        {
            get { return __pbn__isBuy.GetValueOrDefault(); }
            set { __pbn__isBuy = value; }
        }
        /// <summary>
        /// A false isBuy that was explicitly assigned still returns true here, because only null
        /// counts as absent.
        /// </summary>
        public bool ShouldSerializeisBuy()
        {
            return __pbn__isBuy.HasValue;
        }
        public void ResetisBuy()
        {
            __pbn__isBuy = null;
        }
        private bool? __pbn__isBuy;

        [ProtoMember(2, Name = @"index")]
        public int Index
        {
            get { return __pbn__Index.GetValueOrDefault(); }
            set { __pbn__Index = value; }
        }
        public bool ShouldSerializeIndex()
        {
            return __pbn__Index.HasValue;
        }
        public void ResetIndex()
        {
            __pbn__Index = null;
        }
        private int? __pbn__Index;

        [ProtoMember(3)]
        public int predictionTime
        {
            get { return __pbn__predictionTime.GetValueOrDefault(); }
            set { __pbn__predictionTime = value; }
        }
        public bool ShouldSerializepredictionTime()
        {
            return __pbn__predictionTime.HasValue;
        }
        public void ResetpredictionTime()
        {
            __pbn__predictionTime = null;
        }
        private int? __pbn__predictionTime;

        /// <summary>
        /// The setter is private and the list starts empty, so outside code fills this instance
        /// through Add rather than assigning a new list.
        /// </summary>
        [ProtoMember(4, Name = @"goodsList")]
        public List<GoodsData> goodsLists { get; private set; } = new List<GoodsData>();
    }

    [ProtoContract]
    public class LoginRewardStatus
    {
        [ProtoMember(1)]
        public int activityId
        {
            get { return __pbn__activityId.GetValueOrDefault(); }
            set { __pbn__activityId = value; }
        }
        public bool ShouldSerializeactivityId()
        {
            return __pbn__activityId.HasValue;
        }
        public void ResetactivityId()
        {
            __pbn__activityId = null;
        }
        private int? __pbn__activityId;

        /// <summary>
        /// Wire field 2 is named status in the schema, while the C# property is Status.
        /// </summary>
        [ProtoMember(2, Name = @"status")]
        public int Status
        {
            get { return __pbn__Status.GetValueOrDefault(); }
            set { __pbn__Status = value; }
        }
        public bool ShouldSerializeStatus()
        {
            return __pbn__Status.HasValue;
        }
        public void ResetStatus()
        {
            __pbn__Status = null;
        }
        private int? __pbn__Status;
    }
}
