// Stand-in for the in-app store's no-ads purchase: no store is reached, and it answers unpaid. Only a
// test's own call sets it.
public class IAPScript
{
    public static bool IsNoAdsPurchased = false;
}
