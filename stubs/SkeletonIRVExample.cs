// Stand-in for the SkeletonIRVExample asset-store helper: the internet check the scripts call.
using UnityEngine;

public static class SkeletonIRVExample
{
    public static bool HasInternet()
    {
        return Application.internetReachability != NetworkReachability.NotReachable;
    }
}
