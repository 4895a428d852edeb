/*
 * Drives Purchaser against StoreStandIn. Buying before initialization, buying an unknown product,
 * and buying an unpaid product each fail with their own reason code. A paid purchase reports
 * success and stays pending on both sides until it is confirmed.
 */
using cs;
using LuaInterface;
using UnityEngine.Purchasing;
using Xunit;

public class PurchaseTests
{
    [Fact]
    public void UnpaidPurchasesFailAndAPaidOneIsKeptPendingUntilConfirmed()
    {
        using (TestWorld w = new TestWorld())
        using (LuaState lua = new LuaState())
        {
            Purchaser shop = Singleton<Purchaser>.Get();
            lua.DoString("got = {}");
            shop.onPruchaseSuccess = lua.DoString<LuaFunction>("return function(id, tid, receipt) got[#got + 1] = 'paid ' .. id .. ' ' .. tid end");
            shop.onPruchaseFail = lua.DoString<LuaFunction>("return function(id, reason) got[#got + 1] = 'fail ' .. id .. ' ' .. reason end");
            shop.defines.Add(new ProductDefinition("gem_60", ProductType.Consumable));

            // Four buys in total. Per the expected log, gem_999's failure is reported ahead of the
            // second gem_60's, so the order of the results differs from the order of the calls.
            shop.BuyProductID("gem_60");
            shop.InitializePurchasing();
            w.Frames(1);
            shop.BuyProductID("gem_60");
            shop.BuyProductID("gem_999");
            w.Frames(1);
            StoreStandIn.SetNextPurchasePaid("gem_60");
            shop.BuyProductID("gem_60");
            w.Frames(1);

            Assert.Equal("fail gem_60 8,fail gem_999 2,fail gem_60 5,paid gem_60 T1", lua.DoString<string>("return table.concat(got, ',')"));
            Assert.Equal(1, shop.GetPendingPurchaseCount());
            // Pending purchases are looked up here by index 1 while the count is 1.
            Assert.Equal("T1", shop.GetPendingPurchaseTransactionID(1));
            Assert.Contains("T1", shop.GetPendingPurchaseReceipt(1));
            Assert.Equal(new[] { "T1" }, StoreStandIn.pending);

            // Confirming removes the transaction from both the shop's pending list and the
            // store's.
            shop.ConfirmPendingPurchase("gem_60", "T1");
            Assert.Equal(0, shop.GetPendingPurchaseCount());
            Assert.Empty(StoreStandIn.pending);
        }
    }
}
