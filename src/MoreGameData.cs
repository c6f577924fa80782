/// <summary>
/// Pairs an eGalnoDexGames entry with a store link string and a number, all set by the constructor.
/// </summary>
public struct MoreGameData {
	public Constants.eGalnoDexGames gGame;
	public string gStoreLink;
	public int gNumber;

	public MoreGameData( Constants.eGalnoDexGames game, string storeLink, int number ){
		gGame = game;
		gStoreLink = storeLink;
		gNumber = number;
	}
}
