namespace cs
{
    /// <summary>
    /// Payment channel reported to Lua by Utility.GetPaymentType.
    /// </summary>
    public enum EPaymentType
    {
        ePayment_Undefined = 0,
        ePayment_IOS = 1,
    }
}
