using protocol;

// Temporary: game1 writes IRaceDataEventHandler with the other ModuleManager interfaces. This
// declaration lets RaceDataManager compile until that lands, and is then removed.
public interface IRaceDataEventHandler
{
    void BuyActionForceOK();
    void BuyActionForceFail(string err);
    void ResetLevelDailyPlayTimesOK();
    void ResetLevelDailyPlayTimesFail(string err);
    void GetMapResultRankOK(int MapID, EnumMapResultRankType ResultType, ref PtUserRankList TopRankList, int MyRankNo, int MyBestResult);
    void GetMapResultRankFail(string err);
}
