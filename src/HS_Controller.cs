/*
 * Connects the game to a web backend and an FTP server. Each coroutine builds a GET URL from a
 * fixed base address, waits on a Unity WWW download, then writes the result into the static
 * GameData state or into fields of the GUI_Community or GUI_SharePictures component on the same
 * GameObject. Start first sets macadress from the device identifier and sets GameData.isNetwork;
 * every WWW coroutine tests that flag, and many requests also carry an MD5 of macadress, player
 * name and secretKey. Several coroutines chain others with StartCoroutine, such as the membership
 * check that leads either to player creation or to a rank lookup. Replies are plain text, split
 * into lines on '\n' and into fields on '\t' by the static helpers at the end, and feedback is
 * shown by setting GameData.messageText in English or German and raising
 * GameData.current.isMessage.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// The component must sit on a GameObject that also has GUI_Community, and GUI_SharePictures for
/// uploads, because the coroutines reach them through GetComponent; if one is absent, GetComponent
/// returns null and the field writes throw.
/// </summary>
public class HSController : MonoBehaviour
{

    private AndroidJavaObject mWiFiManager;
    /// <summary>
    /// Filled once in Start with the device identifier, optionally encrypted. It is the first query
    /// parameter of almost every request and the first part of every hash input, so it must be set
    /// before any coroutine runs.
    /// </summary>
    public string macadress;
    /// <summary>
    /// Read only inside GetMacAddress, which Start calls once, so changing it later has no effect
    /// until GetMacAddress is called again and its result is stored in macadress.
    /// </summary>
    public bool cryptMacAdress;
    /// <summary>
    /// Set by IsInDBCheck only when the server answers exactly "true" or "false"; on an error or
    /// any other text it keeps its previous value, and AddPlayerScores acts on whatever it holds.
    /// </summary>
    public bool playerIsInDb;
    /// <summary>
    /// Appended last to the hash input of every signed request, always in the order macadress, then
    /// player name, then this key.
    /// </summary>
    private string secretKey = "YOUR_SECRET_KEY"; // Edit this value and make sure it's the same as the one stored on the server

    /// <summary>
    /// Each base URL ends in '?'. The coroutines append the first "name=value" pair directly after
    /// it and put '&amp;' before each later pair, so a base URL ending in something other than '?'
    /// changes the query the server receives.
    /// </summary>
    private string addScoreFirsttimeURL = "http://gamedb.example/setplayerfirsttime.php?"; //be sure to add a ?, an & and a = symbol to the end of this url
    private string addScoreURL = "http://gamedb.example/updatescore.php?"; //be sure to add a ?, an & and a = symbol to the end of this url
    private string deletePlayerURL = "http://gamedb.example/deletescore.php?"; //be sure to add a ?, an & and a = symbol to the end of this url
    private string dbCheckURL = "http://gamedb.example/isindb.php?"; //be sure to add a ?, an & and a = symbol to the end of this url
    private string playerrankURL = "http://gamedb.example/playerrank.php?"; //be sure to add a ?, an & and a = symbol to the end of this url
    private string numberofplayersURL = "http://gamedb.example/numberofplayers.php?"; //be sure to add a ?, an & and a = symbol to the end of this url
    private string highscoreURL = "http://gamedb.example/gethighscore.php?"; // be sure to add a ?, an & and a = symbol to the end of this url
    private string latestgamersURL = "http://gamedb.example/getlatestgamers.php?"; // be sure to add a ?, an & and a = symbol to the end of this url
    private string playtimegamersURL = "http://gamedb.example/getplaytimegamers.php?"; // be sure to add a ?, an & and a = symbol to the end of this url
    private string richestgamersURL = "http://gamedb.example/getrichestgamers.php?"; // be sure to add a ?, an & and a = symbol to the end of this url
    private string makeNewGuildURL = "http://gamedb.example/makenewguild.php?"; // be sure to add a ?, an & and a = symbol to the end of this url
    private string joinGuildURL = "http://gamedb.example/joinguild.php?"; // be sure to add a ?, an & and a = symbol to the end of this url
    private string leaveGuildURL = "http://gamedb.example/leaveguild.php?"; // be sure to add a ?, an & and a = symbol to the end of this url
    private string deleteGuildURL = "http://gamedb.example/deleteguild.php?"; // be sure to add a ?, an & and a = symbol to the end of this url
    private string deleteGuildMemberURL = "http://gamedb.example/deleteguildmemeber.php?"; // be sure to add a ?, an & and a = symbol to the end of this url
    private string numberOfGuildMebersGuildURL = "http://gamedb.example/getnumberofguildmembers.php?"; // be sure to add a ?, an & and a = symbol to the end of this url
    private string dbCheckGuildNameURL = "http://gamedb.example/guildexist.php?"; //be sure to add a ?, an & and a = symbol to the end of this url
    private string dbCheckGuildURL = "http://gamedb.example/isinguild.php?"; //be sure to add a ?, an & and a = symbol to the end of this url
    private string guildMebersGuildURL = "http://gamedb.example/getguildmembers.php?"; // be sure to add a ?, an & and a = symbol to the end of this url
    private string guildNamesURL = "http://gamedb.example/getguildnames.php?"; // be sure to add a ?, an & and a = symbol to the end of this url
    private string dbReadMessagesURL = "http://gamedb.example/readmessages.php?"; //be sure to add a ?, an & and a = symbol to the end of this url
    private string dbSendMessageURL = "http://gamedb.example/sendmessage.php?"; //be sure to add a ?, an & and a = symbol to the end of this url
    private string dbSendMessageAllURL = "http://gamedb.example/sendmessageall.php?"; //be sure to add a ?, an & and a = symbol to the end of this url
    private string dbSendObjectURL = "http://gamedb.example/sendobject.php?"; //be sure to add a ?, an & and a = symbol to the end of this url
    private string dbReadObjectsURL = "http://gamedb.example/readobjects.php?"; //be sure to add a ?, an & and a = symbol to the end of this url        


    /// <summary>
    /// Unity calls this once before the first frame update. macadress is filled first because every
    /// later request embeds it, and CheckNet then sets the flag that all web coroutines test.
    /// </summary>
    void Start()
    {
        macadress = GetMacAddress();
        CheckNet();

    }

    /// <summary>
    /// GameData.isNetwork is only as current as the last call here, so a connection lost afterwards
    /// is noticed only when a request fails.
    /// </summary>
    public void CheckNet()
    {
        GameData.isNetwork = CheckForInternetConnection();
    }

    /// <summary>
    /// Opens a synchronous read of one backend page with WebClient and returns true if it opens and
    /// false on any exception. The call blocks the calling thread until the server answers or the
    /// attempt fails.
    /// </summary>
    public static bool CheckForInternetConnection()
    {
        try
        {
            using (var client = new WebClient())
            using (var stream = client.OpenRead( "http://gamedb.example/isindb.php"))
            {
                // Returning from inside the using blocks still disposes both the stream and the
                // client.
                return true;
            }
        }
        catch
        {
            return false;
        }
    }

    public IEnumerator FtpUploadFile(string filename, string to_uri, string user_name, string password)
    {
        // The one-second wait comes before any FTP traffic, so the caller's isSending state stays
        // set for at least that long.
        yield return new WaitForSeconds(1.0f);
        // A name already on the server leads to the "already exists" message and no upload.
        // FtpFileExists reports false for any WebException, so a failed lookup also lets the
        // upload go ahead.
        if (!FtpFileExists(filename, to_uri, user_name, password))
        {
            // Get the object used to communicate with the server.
            FtpWebRequest request = (FtpWebRequest)
                FtpWebRequest.Create(
                    new Uri(to_uri + Path.GetFileName(filename)));
            // The request only opens the connection when GetRequestStream or GetResponse is called
            // below, so setting method, credentials and length first is required.
            request.Method = WebRequestMethods.Ftp.UploadFile;

            request.Credentials = new
                NetworkCredential(user_name, password);

            // Copy the contents of the file to the request stream.
            byte[] file_contents = File.ReadAllBytes(filename);
            // The declared length equals the byte count written below, so the server expects
            // exactly file_contents.Length bytes.
            request.ContentLength = file_contents.Length;
            FtpWebResponse response = null;
            try
            {
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(file_contents, 0, file_contents.Length);
                    stream.Close();
                }

                // GetResponse completes the transfer and returns the final FTP status that the
                // check below inspects.
                response = (FtpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                // A WebException may still carry the server's FtpWebResponse. When it has none,
                // response stays null and the failure branch runs.
                response = ex.Response as FtpWebResponse;
            }
            // Any one of three status codes counts as success: FileActionOK, ClosingControl or
            // ClosingData. Any other code, or no response at all, takes the failure branch.
            if (response != null && (response.StatusCode == FtpStatusCode.FileActionOK || response.StatusCode == FtpStatusCode.ClosingControl || response.StatusCode == FtpStatusCode.ClosingData))
            {
                // The reward of 25 money is granted only on success, matching the "+25MP" text
                // shown to the player.
                GameData.current.activePlayerData.money += 25;
                // WaitForSecondsRealtime ignores Time.timeScale, so this delay still elapses while
                // the game is paused.
                yield return new WaitForSecondsRealtime(1.0f);
                GetComponent<GUI_SharePictures>().isSending = false;
                // Only EN and DE set a text here. For any other language messageText keeps its old
                // value, yet isMessage is still raised below; the same holds for the other
                // two-case switches in this class.
                switch (GameData.language)
                {
                    case Language.EN:
                        GameData.messageText = "You send us a Picture and get +25MP!";
                        break;
                    case Language.DE:
                        GameData.messageText = "Du hast uns ein Bild gesendet und bekommst +25MP!";
                        break;
                }
                GameData.current.isMessage = true;
            }
            else
            {

                Debug.Log("Aborted...");
                GetComponent<GUI_SharePictures>().isSending = false;
                switch (GameData.language)
                {
                    case Language.EN:
                        GameData.messageText = "Sending failed, please try again to get +25MP!";
                        break;
                    case Language.DE:
                        GameData.messageText = "Senden fehlgeschlagen, bitte versuche es erneut um +25MP zu bekommen!";
                        break;
                }
                GameData.current.isMessage = true;
            }
            // The response is closed on both the success and failure paths. On the "already
            // exists" path no response was ever opened.
            if (response != null)
            {
                response.Close();
            }
        }
        else
        {
            switch (GameData.language)
            {
                case Language.EN:
                    GameData.messageText = "Excuse me, the picture already exists. Please send another one.";
                    break;
                case Language.DE:
                    GameData.messageText = "Entschuldige, das Bild existiert bereits. Schicke bitte ein anderes.";
                    break;
            }
            GameData.current.isMessage = true;
            GetComponent<GUI_SharePictures>().isSending = false;
        }
        // Ends the coroutine after one more frame, like the trailing yield in every other
        // coroutine here.
        yield return null;
    }

    /// <summary>
    /// Checks for the file by asking the server for its timestamp, which succeeds only when the
    /// file is there. Any WebException, whether "file unavailable" or a connection failure, leaves
    /// the result false. Other exception types, such as a malformed URI, are not caught and reach
    /// the caller.
    /// </summary>
    public bool FtpFileExists(string filename, string fileUri, string user_name, string password)
    {
        FtpWebRequest request = (FtpWebRequest)FtpWebRequest.Create(new Uri(fileUri + Path.GetFileName(filename)));
        request.Credentials = new NetworkCredential(user_name, password);
        request.UseBinary = true;
        request.Method = WebRequestMethods.Ftp.GetDateTimestamp;
        bool exist = false;
        FtpWebResponse response;
        try
        {
            response = (FtpWebResponse)request.GetResponse();
            exist = true;
        }
        catch(WebException ex)
        {
            response = (FtpWebResponse)ex.Response;
            if (response != null && response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
            {
                exist = false;
            }
        }
        return exist;
    }

    /// <summary>
    /// Combines two balances into one score: money is divided by ten, harvestpoints are added, and
    /// the sum is divided by ten. Example: money 1000 and harvestpoints 50 give (100 + 50) / 10 =
    /// 15.
    /// </summary>
    public double GetRichPoints()
    {
        double rp = ((GameData.current.activePlayerData.money / 10) + GameData.current.activePlayerData.harvestpoints) / 10;
        // Math.Round with two decimals rounds midpoints to even by default.
        rp = Math.Round(rp, 2);
        return rp;
    }

    //Checking if the player exists or not in DB!
    public IEnumerator IsInDBCheck(string playername)
    {
        if (GameData.isNetwork)
        {
            string post_url = dbCheckURL + "macadress=" + WWW.EscapeURL(macadress) +
                "&playername="+WWW.EscapeURL(playername);

            // Post the URL to the site and create a download object to get the result.
            WWW hs_post = new WWW(post_url);
            // Yielding the WWW object suspends the coroutine until the download finishes,
            // successfully or not.
            yield return hs_post; // Wait until the download is done


            // On a network error nothing happens: playerIsInDb keeps its old value and no message
            // is shown.
            if (hs_post.error != null)
            {
            }
            else
            {
                // The comparisons are exact, so a reply with surrounding whitespace or a newline
                // matches neither branch and changes nothing.
                if (hs_post.text == "false")
                {
                    playerIsInDb = false;
                    // The creation coroutine is started, not awaited, so IsInDBCheck finishes
                    // before that request completes; a caller waiting on IsInDBCheck does not wait
                    // for it.
                    StartCoroutine(DBSetPlayerFirstTime(playername));
                }
                else if (hs_post.text == "true")
                {
                    playerIsInDb = true;
                    // Started without waiting, like the creation request above.
                    StartCoroutine(GetCurrentPlayerRank(playername));
                }
            }
        }
        yield return null;
    }

    /// <summary>
    /// Checks whether a guild name is taken, with three outcomes: "false" means the name is free,
    /// "true" shows a warning, and any other reply re-enables the join-or-create choice.
    /// </summary>
    public IEnumerator GuildExistInDB(string guildname)
    {
        if (GameData.isNetwork)
        {
            string post_url = dbCheckGuildNameURL + "guildname=" + WWW.EscapeURL(guildname);

            // Post the URL to the site and create a download object to get the result.
            WWW hs_post = new WWW(post_url);
            yield return hs_post; // Wait until the download is done


            if (hs_post.error != null)
            {
            }
            else
            {
                if (hs_post.text == "false")
                {
                    // The free-name flag is set only while GUI_Community is enabled. Otherwise the
                    // answer is dropped.
                    if (GetComponent<GUI_Community>().enabled)
                    {
                        GetComponent<GUI_Community>().isGuildInDbCheck = true;
                    }
                }
                else if (hs_post.text == "true")
                {
                    switch (GameData.language)
                    {
                        case Language.EN:
                            GameData.messageText = "Guildname exist, try a new!";
                            break;
                        case Language.DE:
                            GameData.messageText = "Der Gildenname existiert schon, versuche einen anderen!";
                            break;
                    }
                    GameData.current.isMessage = true;
                }
                else
                {
                    // Reached for any reply other than exactly "true" or "false", including an
                    // empty one, and regardless of whether GUI_Community is enabled.
                    GetComponent<GUI_Community>().joinOrMakeGuild = true;
                }
            }
        }
        yield return null;
    }

    //Checking if the player is in Guild or not in DB!
    public IEnumerator IsInGuildCheck(string playername)
    {
        if (GameData.isNetwork)
        {
            string post_url = dbCheckGuildURL + "macadress=" + WWW.EscapeURL(macadress) +
                "&playername=" + WWW.EscapeURL(playername);

            // Post the URL to the site and create a download object to get the result.
            WWW hs_post = new WWW(post_url);
            yield return hs_post; // Wait until the download is done


            if (hs_post.error != null)
            {
            }
            else
            {
                Player player = GameData.current.activePlayerData;
                if (hs_post.text != string.Empty)
                {
                    // The server's guild name fills only an empty local name, so a different local
                    // name already present is kept.
                    if (player.guildName == string.Empty)
                    {
                        player.guildName = hs_post.text;
                    }
                    // Messages are read only for players the server places in a guild.
                    StartCoroutine(ReadMessagesFromDB());
                }
                else
                {
                    // An empty reply means no guild, so the local name and the master flag are
                    // both cleared.
                    if (player.guildName != string.Empty)
                    {
                        player.guildName = string.Empty;
                    }
                    if (player.isGuildMaster)
                    {
                        player.isGuildMaster = false;
                    }
                }
            }
        }
        yield return null;
    }

    //Getting the current Rank of the player in DB
    public IEnumerator GetCurrentPlayerRank(string playername)
    {
        if (GameData.isNetwork)
        {
            string post_url = playerrankURL + "macadress=" + WWW.EscapeURL(macadress) +
                "&playername=" + WWW.EscapeURL(playername);

            // Post the URL to the site and create a download object to get the result.
            WWW hs_post = new WWW(post_url);
            yield return hs_post; // Wait until the download is done


            if (hs_post.error != null)
            {
            }
            else
            {
                // Any reply other than "false" is parsed as a zero-based position and shifted by
                // one: "4" becomes rank 5. Text that is not an integer makes Convert.ToInt32 throw
                // FormatException, which ends the coroutine.
                if (hs_post.text != "false")
                {
                    GameData.currentRank = Convert.ToInt32(hs_post.text) + 1;
                }
            }
        }
        yield return null;
    }

    //Creating a new player in DB
    public IEnumerator DBSetPlayerFirstTime(string playername)
    {
        if (GameData.isNetwork)
        {
            // Formats with exactly two decimals, so 15 is sent as "15.00". The decimal separator
            // follows the current culture.
            string richPoints = GetRichPoints().ToString("0.00");
            string hash = Md5Sum(macadress + playername + secretKey);
            // Local time, formatted once so startdatetime and lastlogin carry the same value.
            string theTimeNow = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string post_url = addScoreFirsttimeURL + "macadress=" + WWW.EscapeURL(macadress) +
                "&playername=" + WWW.EscapeURL(playername) +
                "&hash=" + hash + "&gildname=" + "" +
                "&experience=" + 0 +
                "&richpoints=" + WWW.EscapeURL(richPoints) +
                "&startdatetime=" + WWW.EscapeURL(theTimeNow) +
                "&currentplaytime=" + 0 +
                "&lastlogin=" + WWW.EscapeURL(theTimeNow);
            // Post the URL to the site and create a download object to get the result.
            WWW hs_post = new WWW(post_url);
            yield return hs_post; // Wait until the download is done

            if (hs_post.error != null)
            {
            }
            // The rank lookup starts even when the creation request reported an error.
            StartCoroutine(GetCurrentPlayerRank(playername));
        }
        yield return null;
    }

    //Updating the present player in DB
    public IEnumerator AddPlayerScores(string playername)
    {
        // yield return on the nested coroutine waits for the whole membership check. The check
        // uses the active player's name, while the update below uses the playername parameter.
        yield return StartCoroutine(IsInDBCheck(GameData.current.activePlayerData.playerName));
        if (GameData.isNetwork && playerIsInDb)
        {
            Player player = GameData.current.activePlayerData;
            // Total play time in hours, rounded to a whole number: 2.6 hours is sent as 3.
            float playtime = Convert.ToSingle(PlantTimeFormatManager.TimeStringToTimeSpan(player.pastTime).TotalHours);
            playtime = Mathf.Round(playtime);
            // Sent with the default ToString format, unlike the "0.00" format used at creation: 15
            // becomes "15" and 15.5 becomes "15.5".
            double richPoints = GetRichPoints();
            int experience = Convert.ToInt32(player.experiencePoints);
            string hash = Md5Sum(macadress + playername + secretKey);
            string post_url = addScoreURL + "macadress=" + WWW.EscapeURL(macadress) +
                    "&playername=" + WWW.EscapeURL(playername) +
                    "&hash=" + hash + "&experience=" + WWW.EscapeURL(experience.ToString()) +
                    "&richpoints=" + WWW.EscapeURL(richPoints.ToString()) +
                    "&startdatetime=" + WWW.EscapeURL(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) +
                    "&currentplaytime=" + WWW.EscapeURL(playtime.ToString()) +
                    "&lastlogin=" + WWW.EscapeURL(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // Post the URL to the site and create a download object to get the result.
            WWW hs_post = new WWW(post_url);
            yield return hs_post; // Wait until the download is done

            // Failures are silent: no message is shown and nothing local changes.
            if (hs_post.error != null)
            {
            }
        }
        yield return null;
    }

    //Deleting the player in DB
    public IEnumerator DeletePlayer(string playername)
    {
        if (GameData.isNetwork)
        {
            // The score fields are sent empty. Only the name, device id and hash identify the row.
            string hash = Md5Sum(macadress + playername + secretKey);
            string post_url = deletePlayerURL + "macadress=" + WWW.EscapeURL(macadress) +
                "&playername=" + WWW.EscapeURL(playername) +
                "&hash=" + hash + "&experience=" + "" +
                "&richpoints=" + "" +
                "&startdatetime=" + "" +
                "&currentplaytime=" + "" +
                "&lastlogin=" + "";
            // Post the URL to the site and create a download object to get the result.
            WWW hs_post = new WWW(post_url);
            yield return hs_post; // Wait until the download is done
            if (hs_post.error != null)
            {
            }
            else
            {
                // The confirmation is shown only when the request completes without a network
                // error. The reply text itself is not checked.
                switch (GameData.language)
                {
                    case Language.EN:
                        GameData.messageText = "You deleted " + playername;
                        break;
                    case Language.DE:
                        GameData.messageText = "Du hast " + playername + " gelöscht";
                        break;
                }
                GameData.current.isMessage = true;
            }
        }
        yield return null;
    }

    /// <summary>
    /// Creates a guild with this player as master. The local guild name and master flag are set
    /// before the request and stay set even if the request fails.
    /// </summary>
    public IEnumerator DBSetGuildFirstTime(string playername, string guildname)
    {
        if (GameData.isNetwork)
        {
            GameData.current.activePlayerData.guildName = guildname;
            GameData.current.activePlayerData.isGuildMaster = true;
            string hash = Md5Sum(macadress + playername + secretKey);
            string theTimeNow = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string post_url = makeNewGuildURL + "macadress=" + WWW.EscapeURL(macadress) +
                "&playername=" + WWW.EscapeURL(playername) +
                "&hash=" + hash + "&guildname=" + WWW.EscapeURL(guildname) +
                "&startdatetime=" + WWW.EscapeURL(theTimeNow);
            // Post the URL to the site and create a download object to get the result.
            WWW hs_post = new WWW(post_url);
            yield return hs_post; // Wait until the download is done


            // On an error the message and the re-enabled choice appear only while GUI_Community is
            // enabled.
            if (hs_post.error != null)
            {
                if (GetComponent<GUI_Community>().enabled)
                {
                    switch (GameData.language)
                    {
                        case Language.EN:
                            GameData.messageText = "Error, please repeat!";
                            break;
                        case Language.DE:
                            GameData.messageText = "Fehler, bitte wiederholen!";
                            break;
                    }
                    GameData.current.isMessage = true;
                    GetComponent<GUI_Community>().joinOrMakeGuild = true;
                }
            }
            else
            {
                if (GetComponent<GUI_Community>().enabled)
                {
                    GetComponent<GUI_Community>().joinOrMakeGuild = true;
                    // The founding cost of 1000 money and 100 harvestpoints is taken only after a
                    // successful reply and only while GUI_Community is enabled, without comparing
                    // it to the current balance.
                    GameData.current.activePlayerData.money -= 1000;
                    GameData.current.activePlayerData.harvestpoints -= 100;
                    switch (GameData.language)
                    {
                        case Language.EN:
                            GameData.messageText = "You found a Guild";
                            break;
                        case Language.DE:
                            GameData.messageText = "Gilde erstellt";
                            break;
                    }
                    GameData.current.isMessage = true;
                    // The old member table is emptied before the refetch so it is not shown while
                    // the new list loads.
                    GetComponent<GUI_Community>().currentGuildMembersTable = new string[0];
                    StartCoroutine(DBGuildMemberList(GameData.current.activePlayerData.playerName));
                }
            }
        }
        else
        {
            // Offline, nothing is sent and no local guild data is changed.
            if (GetComponent<GUI_Community>().enabled)
            {
                switch (GameData.language)
                {
                    case Language.EN:
                        GameData.messageText = "Sorry you need Internet to do this";
                        break;
                    case Language.DE:
                        GameData.messageText = "Sorry, dafür brauchst du Internet";
                        break;
                }
                GameData.current.isMessage = true;
                GetComponent<GUI_Community>().joinOrMakeGuild = true;
            }
        }
        yield return null;
    }
    public IEnumerator DBJoinGuild(string playername, string guildname)
    {
        if (GameData.isNetwork)
        {
            // The local guild name is set before the request and is kept even if the join fails.
            GameData.current.activePlayerData.guildName = guildname;
            string hash = Md5Sum(macadress + playername + secretKey);
            string post_url = joinGuildURL + "macadress=" + WWW.EscapeURL(macadress) +
                "&playername=" + WWW.EscapeURL(playername) +
                "&hash=" + hash + "&guildname=" + WWW.EscapeURL(guildname);
            // Post the URL to the site and create a download object to get the result.
            WWW hs_post = new WWW(post_url);
            yield return hs_post; // Wait until the download is done


            if (hs_post.error != null)
            {
                switch (GameData.language)
                {
                    case Language.EN:
                        GameData.messageText = "Error, please repeat!";
                        break;
                    case Language.DE:
                        GameData.messageText = "Fehler, bitte wiederholen!";
                        break;
                }
                GameData.current.isMessage = true;
                // joinAGuild and joinOrMakeGuild are reset on all three paths (error, success and
                // offline), so the GUI always returns to its choice state.
                GetComponent<GUI_Community>().joinAGuild = false;
                GetComponent<GUI_Community>().joinOrMakeGuild = true;
            }
            else
            {
                switch (GameData.language)
                {
                    case Language.EN:
                        GameData.messageText = "You joined " + guildname;
                        break;
                    case Language.DE:
                        GameData.messageText = "Du bist " + guildname + " beigetreten";
                        break;
                }
                GameData.current.isMessage = true;
                GetComponent<GUI_Community>().joinAGuild = false;
                GetComponent<GUI_Community>().joinOrMakeGuild = true;
                // Refreshes the member table for the guild just joined.
                StartCoroutine(DBGuildMemberList(playername));
            }
        }
        else
        {
            switch (GameData.language)
            {
                case Language.EN:
                    GameData.messageText = "Sorry you need Internet to do this";
                    break;
                case Language.DE:
                    GameData.messageText = "Sorry, dafür brauchst du Internet";
                    break;
            }
            GameData.current.isMessage = true;
            GetComponent<GUI_Community>().joinAGuild = false;
            GetComponent<GUI_Community>().joinOrMakeGuild = true;
        }
        yield return null;
    }
    public IEnumerator DBLeaveGuild(string playername)
    {
        if (GameData.isNetwork)
        {
            string hash = Md5Sum(macadress + playername + secretKey);
            string post_url = leaveGuildURL + "macadress=" + WWW.EscapeURL(macadress) +
                "&playername=" + WWW.EscapeURL(playername) +
            "&hash=" + hash;
            // Post the URL to the site and create a download object to get the result.
            WWW hs_post = new WWW(post_url);
            yield return hs_post; // Wait until the download is done


            // An error only shows a message; the local guild name stays as it was.
            if (hs_post.error != null)
            {
                switch (GameData.language)
                {
                    case Language.EN:
                        GameData.messageText = "Error, please repeat!";
                        break;
                    case Language.DE:
                        GameData.messageText = "Fehler, bitte wiederholen!";
                        break;
                }
                GameData.current.isMessage = true;
            }
            else
            {
                switch (GameData.language)
                {
                    case Language.EN:
                        // The message reads guildName before it is cleared below. Swapping these
                        // steps would show an empty guild name.
                        GameData.messageText = "You left " + GameData.current.activePlayerData.guildName;
                        break;
                    case Language.DE:
                        GameData.messageText = "Du hast " + GameData.current.activePlayerData.guildName + " verlassen";
                        break;
                }
                GameData.current.isMessage = true;
                GameData.current.activePlayerData.guildName = "";
            }
        }
        else
        {
            switch (GameData.language)
            {
                case Language.EN:
                    GameData.messageText = "Sorry you need Internet to do this";
                    break;
                case Language.DE:
                    GameData.messageText = "Sorry, dafür brauchst du Internet";
                    break;
            }
            GameData.current.isMessage = true;
        }
        yield return null;
    }
    public IEnumerator DBDeleteGuild(string playername)
    {
        if (GameData.isNetwork)
        {
            string hash = Md5Sum(macadress + playername + secretKey);
            // The guild to delete is taken from the local guildName, not passed in.
            string post_url = deleteGuildURL + "macadress=" + WWW.EscapeURL(macadress) +
                "&playername=" + WWW.EscapeURL(playername) +
                "&hash=" + hash + "&guildname=" + WWW.EscapeURL(GameData.current.activePlayerData.guildName);
            // Post the URL to the site and create a download object to get the result.
            WWW hs_post = new WWW(post_url);
            yield return hs_post; // Wait until the download is done


            if (hs_post.error != null)
            {
                switch (GameData.language)
                {
                    case Language.EN:
                        GameData.messageText = "Error, please repeat!";
                        break;
                    case Language.DE:
                        GameData.messageText = "Fehler, bitte wiederholen!";
                        break;
                }
                GameData.current.isMessage = true;
            }
            else
            {
                switch (GameData.language)
                {
                    case Language.EN:
                        GameData.messageText = "Guild deleted";
                        break;
                    case Language.DE:
                        GameData.messageText = "Gilde gelöscht";
                        break;
                }
                GameData.current.isMessage = true;
                // Clears both the guild name and the master flag, unlike leaving a guild, which
                // clears only the name.
                GameData.current.activePlayerData.guildName = "";
                GameData.current.activePlayerData.isGuildMaster = false;
            }
        }
        else
        {
            switch (GameData.language)
            {
                case Language.EN:
                    GameData.messageText = "Sorry you need Internet to do this";
                    break;
                case Language.DE:
                    GameData.messageText = "Sorry, dafür brauchst du Internet";
                    break;
            }
            GameData.current.isMessage = true;
        }
        yield return null;
    }
    public IEnumerator DBDeleteGuildMember(string member)
    {
        if (GameData.isNetwork)
        {
            // The hash is built from the member being removed, not from the active player's name.
            string hash = Md5Sum(macadress + member + secretKey);
            string post_url = deleteGuildMemberURL + "macadress=" + WWW.EscapeURL(macadress) +
                "&playername=" + WWW.EscapeURL(member) +
                "&hash=" + hash + "&guildname=" + WWW.EscapeURL(GameData.current.activePlayerData.guildName);
            // Post the URL to the site and create a download object to get the result.
            WWW hs_post = new WWW(post_url);
            yield return hs_post; // Wait until the download is done

            if (hs_post.error != null)
            {
                switch (GameData.language)
                {
                    case Language.EN:
                        GameData.messageText = "Error, please repeat!";
                        break;
                    case Language.DE:
                        GameData.messageText = "Fehler, bitte wiederholen!";
                        break;
                }
                GameData.current.isMessage = true;
            }
            else
            {
                switch (GameData.language)
                {
                    case Language.EN:
                        GameData.messageText = "You deleted " + member;
                        break;
                    case Language.DE:
                        GameData.messageText = member + " gelöscht";
                        break;
                }
                GameData.current.isMessage = true;
            }
        }
        else
        {
            switch (GameData.language)
            {
                case Language.EN:
                    GameData.messageText = "Sorry you need Internet to do this";
                    break;
                case Language.DE:
                    GameData.messageText = "Sorry, dafür brauchst du Internet";
                    break;
            }
            GameData.current.isMessage = true;
        }
        yield return null;
    }
    public IEnumerator DBGuildMemberList(string playername)
    {
        if (GameData.isNetwork)
        {
            string hash = Md5Sum(macadress + playername + secretKey);
            string post_url = guildMebersGuildURL + "macadress=" + WWW.EscapeURL(macadress) +
                "&playername=" + WWW.EscapeURL(playername) +
                "&hash=" + hash + "&guildname=" + WWW.EscapeURL(GameData.current.activePlayerData.guildName);
            // Post the URL to the site and create a download object to get the result.
            WWW hs_get = new WWW(post_url);
            yield return hs_get; // Wait until the download is done


            if (hs_get.error != null)
            {
            }
            else
            {
                // Each reply line becomes one table entry. A trailing newline in the reply adds an
                // empty last entry.
                GetComponent<GUI_Community>().currentGuildMembersTable = SplitTextInArray(hs_get.text);
            }
        }
        yield return null;
    }
    public IEnumerator DBGuildMemberNumber(string playername, string guildName)
    {
        if (GameData.isNetwork)
        {
            string hash = Md5Sum(macadress + playername + secretKey);
            string post_url = numberOfGuildMebersGuildURL + "macadress=" + WWW.EscapeURL(macadress) +
                "&playername=" + WWW.EscapeURL(playername) +
                "&hash=" + hash + "&guildname=" + WWW.EscapeURL(guildName);
            // Post the URL to the site and create a download object to get the result.
            WWW hs_get = new WWW(post_url);
            yield return hs_get; // Wait until the download is done


            if (hs_get.error != null)
            {
                switch (GameData.language)
                {
                    case Language.EN:
                        GameData.messageText = "Error, please repeat!";
                        break;
                    case Language.DE:
                        GameData.messageText = "Fehler, bitte wiederholen!";
                        break;
                }
                GameData.current.isMessage = true;
                GetComponent<GUI_Community>().checkJoining = false;
            }
            else
            {
                // Joining is allowed only below 100 members: 99 sets checkJoining true and 100
                // sets it false. A reply that is not an integer makes Convert.ToInt32 throw.
                if (Convert.ToInt32(hs_get.text) < 100)
                {
                    GetComponent<GUI_Community>().checkJoining = true;
                }
                else
                {
                    GetComponent<GUI_Community>().checkJoining = false;
                    switch (GameData.language)
                    {
                        case Language.EN:
                            GameData.messageText = "Sorry, the Guild reached the maximum of members";
                            break;
                        case Language.DE:
                            GameData.messageText = "Sorry, die Gilde hat die maximale Mitgliederanzahl erreicht";
                            break;
                    }
                    GameData.current.isMessage = true;
                }
            }
        }
        else
        {
            // Offline, joining is refused so the GUI does not go ahead.
            GetComponent<GUI_Community>().checkJoining = false;
            switch (GameData.language)
            {
                case Language.EN:
                    GameData.messageText = "Sorry you need Internet to do this";
                    break;
                case Language.DE:
                    GameData.messageText = "Sorry, dafür brauchst du Internet";
                    break;
            }
            GameData.current.isMessage = true;
        }
        yield return null;
    }
    public IEnumerator DBGuildList(string playername, int fromNumber, int number)
    {
        if (GameData.isNetwork)
        {
            string hash = Md5Sum(macadress + playername + secretKey);
            string post_url = guildNamesURL + "macadress=" + WWW.EscapeURL(macadress) +
                "&playername=" + WWW.EscapeURL(playername) +
                "&hash=" + hash + "&from=" + WWW.EscapeURL(fromNumber.ToString()) + "&number=" + WWW.EscapeURL(number.ToString());
            // Post the URL to the site and create a download object to get the result.
            WWW hs_get = new WWW(post_url);
            yield return hs_get; // Wait until the download is done


            if (hs_get.error != null)
            {
            }
            else if (hs_get.text != string.Empty)
            {
                GetComponent<GUI_Community>().currentGuildTable = SplitTextInArray(hs_get.text);
            }
        }
        yield return null;
    }
    public IEnumerator GetHighScores(int fromNumber, int number)
    {
        if (GameData.isNetwork)
        {
            string post_url = highscoreURL + "macadress=" + WWW.EscapeURL(macadress) +
                        "&playername=" + WWW.EscapeURL(GameData.current.activePlayerData.playerName) +
                        "&from=" + fromNumber.ToString() + "&number=" + number.ToString();

            // Post the URL to the site and create a download object to get the result.
            WWW hs_get = new WWW(post_url);
            yield return hs_get; // Wait until the download is done


            if (hs_get.error != null)
            {
            }
            else
            {
                // The raw reply text is stored; splitting it is left to GUI_Community.
                GetComponent<GUI_Community>().highScoreTable = hs_get.text;
            }
        }
        yield return null;
    }
    public IEnumerator GetLatestGamers(int fromNumber, int number)
    {
        if (GameData.isNetwork)
        {
            string post_url = latestgamersURL + "macadress=" + WWW.EscapeURL(macadress) +
                        "&playername=" + WWW.EscapeURL(GameData.current.activePlayerData.playerName) +
                        "&from=" + WWW.EscapeURL(fromNumber.ToString()) + "&number=" + WWW.EscapeURL(number.ToString());


            // Post the URL to the site and create a download object to get the result.
            WWW hs_get = new WWW(post_url);
            yield return hs_get; // Wait until the download is done


            if (hs_get.error != null)
            {
            }
            else
            {
                GetComponent<GUI_Community>().latestGamersTable = hs_get.text;
            }
        }
        yield return null;
    }

    public IEnumerator GetPlayTimeGamers(int fromNumber, int number)
    {
        if (GameData.isNetwork)
        {
            string post_url = playtimegamersURL + "macadress=" + WWW.EscapeURL(macadress) +
                        "&playername=" + WWW.EscapeURL(GameData.current.activePlayerData.playerName) +
                        "&from=" + WWW.EscapeURL(fromNumber.ToString()) + "&number=" + WWW.EscapeURL(number.ToString());

            // Post the URL to the site and create a download object to get the result.
            WWW hs_get = new WWW(post_url);
            yield return hs_get; // Wait until the download is done


            if (hs_get.error != null)
            {
            }
            else
            {
                GetComponent<GUI_Community>().playtimeGamersTable = hs_get.text;
            }
        }
        yield return null;
    }
    public IEnumerator GetRichestGamers(int fromNumber, int number)
    {
        if (GameData.isNetwork)
        {
            string post_url = richestgamersURL + "macadress=" + WWW.EscapeURL(macadress) +
                        "&playername=" + WWW.EscapeURL(GameData.current.activePlayerData.playerName) +
                        "&from=" + WWW.EscapeURL(fromNumber.ToString()) + "&number=" + WWW.EscapeURL(number.ToString());


            // Post the URL to the site and create a download object to get the result.
            WWW hs_get = new WWW(post_url);
            yield return hs_get; // Wait until the download is done


            if (hs_get.error != null)
            {
            }
            else
            {
                GetComponent<GUI_Community>().richestGamersTable = hs_get.text;
            }
        }
        yield return null;
    }
    public IEnumerator GetNumberOfPlayersDB()
    {
        if (GameData.isNetwork)
        {
            // Post the URL to the site and create a download object to get the result.
            WWW hs_get = new WWW(numberofplayersURL);
            yield return hs_get; // Wait until the download is done


            if (hs_get.error != null)
            {
            }
            else
            {
                // A reply that is not an integer makes Convert.ToInt32 throw FormatException.
                GameData.currentNumberOfPlayers = Convert.ToInt32(hs_get.text);
            }
        }
        yield return null;
    }
    /// <summary>
    /// Fetches new messages, appends them to the stored message text, and rebuilds
    /// GUI_Community.DBMessages from the whole text. isReadingMessages is cleared on every path.
    /// </summary>
    public IEnumerator ReadMessagesFromDB()
    {
        if (GameData.isNetwork)
        {
            Player player = GameData.current.activePlayerData;
            string hash = Md5Sum(macadress + player.playerName + secretKey);
            string post_url = dbReadMessagesURL + "macadress=" + WWW.EscapeURL(macadress) +
                        "&playername=" + WWW.EscapeURL(player.playerName) +
                        "&hash=" + hash;

            // Post the URL to the site and create a download object to get the result.
            WWW hs_get = new WWW(post_url);
            yield return hs_get; // Wait until the download is done
            if (hs_get.error != null)
            {
            }
            else
            {
                // Only a reply longer than three characters counts as new messages. Shorter
                // replies are still appended below.
                if (hs_get.text.Length > 3)
                {
                    GetComponent<GUI_Community>().isNewMessages = true;
                }
                // Appended, not replaced, so messages from earlier reads stay until deleted with
                // DeleteMessageFromArray or DeleteAllMessageFromArray.
                GameData.current.DBmessages += hs_get.text;
            }
        }
        // Runs even offline or after an error, rebuilding the list from the stored text alone.
        if (GameData.current.DBmessages.Length > 0)
        {
            GetComponent<GUI_Community>().DBMessages = new List<Message>();
            GetComponent<GUI_Community>().DBMessages = SplitMessagesInArray(GameData.current.DBmessages);
        }
        GetComponent<GUI_Community>().isReadingMessages = false;
        yield return null;
    }
    public IEnumerator SendMessageToDB(Message theMessage)
    {
        if (GameData.isNetwork)
        {
            Player player = GameData.current.activePlayerData;
            string hash = Md5Sum(macadress + player.playerName + secretKey);
            // The message's own Sender field is sent as sender, next to the active player's name
            // and guild.
            string post_url = dbSendMessageURL + "macadress=" + WWW.EscapeURL(macadress) +
                        "&playername=" + WWW.EscapeURL(player.playerName) +
                        "&hash=" + hash + "&guild=" + WWW.EscapeURL(player.guildName) +
                        "&sender=" + WWW.EscapeURL(theMessage.Sender) + "&subject=" + WWW.EscapeURL(theMessage.Subject) +
                        "&messagetext=" + WWW.EscapeURL(theMessage.Messagetext);

            // Post the URL to the site and create a download object to get the result.
            WWW hs_get = new WWW(post_url);

            yield return hs_get; // Wait until the download is done

            if (hs_get.error != null)
            {
                switch (GameData.language)
                {
                    case Language.EN:
                        GameData.messageText = "Error sending, please repeat!";
                        break;
                    case Language.DE:
                        GameData.messageText = "Fehler beim senden, bitte wiederholen!";
                        break;
                }
                GameData.current.isMessage = true;
                GetComponent<GUI_Community>().isSendingMessage = false;
            }
            else
            {
                switch (GameData.language)
                {
                    case Language.EN:
                        // The confirmation names the Sender of GUI_Community.currentMessage, not
                        // of the parameter. It must be read before currentMessage is replaced
                        // below.
                        GameData.messageText = "You send a Message to " + GetComponent<GUI_Community>().currentMessage.Sender;
                        break;
                    case Language.DE:
                        GameData.messageText = "Du hast eine Nachricht an " + GetComponent<GUI_Community>().currentMessage.Sender + " gesendet";
                        break;
                }
                GameData.current.isMessage = true;

                // Resets the compose fields to empty strings so the next message starts blank.
                GetComponent<GUI_Community>().currentMessage = new Message();
                GetComponent<GUI_Community>().currentMessage.Sender = string.Empty;
                GetComponent<GUI_Community>().currentMessage.Subject = string.Empty;
                GetComponent<GUI_Community>().currentMessage.Messagetext = string.Empty;
                GetComponent<GUI_Community>().isSendingMessage = false;
                // Each successful message adds 0.001 to this skill, so 1000 messages add about
                // 1.0.
                GameData.current.activePlayerData.kontaktfähigkeit += 0.001f;
            }
        }
        else
        {
            switch (GameData.language)
            {
                case Language.EN:
                    GameData.messageText = "Sorry you need Internet to do this";
                    break;
                case Language.DE:
                    GameData.messageText = "Sorry, dafür brauchst du Internet";
                    break;
            }
            GameData.current.isMessage = true;
            GetComponent<GUI_Community>().isSendingMessage = false;
        }
        yield return null;
    }
    /// <summary>
    /// Same flow as SendMessageToDB, but the request has no sender field and goes to every guild
    /// member. Unlike the single send, each switch has a default branch, so every language gets a
    /// text.
    /// </summary>
    public IEnumerator SendMessageAllToDB(Message theMessage)
    {
        if (GameData.isNetwork)
        {
            Player player = GameData.current.activePlayerData;
            string hash = Md5Sum(macadress + player.playerName + secretKey);
            string post_url = dbSendMessageAllURL + "macadress=" + WWW.EscapeURL(macadress) +
                        "&playername=" + WWW.EscapeURL(player.playerName) +
                        "&hash=" + hash + "&guild=" + WWW.EscapeURL(player.guildName) +
                        "&subject=" + WWW.EscapeURL(theMessage.Subject) +
                        "&messagetext=" + WWW.EscapeURL(theMessage.Messagetext);

            // Post the URL to the site and create a download object to get the result.
            WWW hs_get = new WWW(post_url);

            yield return hs_get; // Wait until the download is done

            if (hs_get.error != null)
            {
                switch (GameData.language)
                {
                    case Language.EN:
                        GameData.messageText = "Server Error, try new.";
                        break;
                    case Language.DE:
                        GameData.messageText = "Server Fehler, versuche es noch einmal.";
                        break;
                    default:
                        GameData.messageText = "Server Error, try new.";
                        break;
                }
                GameData.current.isMessage = true;
                GetComponent<GUI_Community>().isSendingMessage = false;
            }
            else
            {
                switch (GameData.language)
                {
                    case Language.EN:
                        GameData.messageText = "You sent a message to all members";
                        break;
                    case Language.DE:
                        GameData.messageText = "Du hast eine Nachricht an alle Mitglieder geschickt.";
                        break;
                    default:
                        GameData.messageText = "You sent a message to all members";
                        break;
                }
                GameData.current.isMessage = true;

                GetComponent<GUI_Community>().currentMessage = new Message();
                GetComponent<GUI_Community>().currentMessage.Sender = string.Empty;
                GetComponent<GUI_Community>().currentMessage.Subject = string.Empty;
                GetComponent<GUI_Community>().currentMessage.Messagetext = string.Empty;
                GetComponent<GUI_Community>().isSendingMessage = false;
                GameData.current.activePlayerData.kontaktfähigkeit += 0.001f;
            }
        }
        else
        {
            switch (GameData.language)
            {
                case Language.EN:
                    GameData.messageText = "Sorry you must be online to do this.";
                    break;
                case Language.DE:
                    GameData.messageText = "Entschulige, das geht nur online.";
                    break;
                default:
                    GameData.messageText = "Sorry you must be online to do this.";
                    break;
            }
            GameData.current.isMessage = true;
            GetComponent<GUI_Community>().isSendingMessage = false;
        }
        yield return null;
    }
    /// <summary>
    /// Fetches objects sent by guild members and turns each "Gold" entry into a MoneyPack in the
    /// player's moneyBank. isReadingObjects is raised only when online and cleared on every path.
    /// </summary>
    public IEnumerator ReadObjectsFromDB()
    {
        if (GameData.isNetwork)
        {
            GetComponent<GUI_Community>().isReadingObjects = true;
            Player player = GameData.current.activePlayerData;
            string hash = Md5Sum(macadress + player.playerName + secretKey);
            string post_url = dbReadObjectsURL + "macadress=" + WWW.EscapeURL(macadress) +
                "&playername=" + WWW.EscapeURL(player.playerName) + "&hash=" + hash;

            // Post the URL to the site and create a download object to get the result.
            WWW hs_get = new WWW(post_url);
            yield return hs_get; // Wait until the download is done
            if (hs_get.error != null)
            {
            }
            else
            {
                // Replies of three characters or fewer are treated as empty.
                if (hs_get.text.Length > 3)
                {
                    GetComponent<GUI_Community>().isNewObjects = true;
                    string tmp = string.Empty;
                    tmp += hs_get.text;
                    List<SendObject> sendObjects = SplitObjectsInArray(tmp);
                    int count = 0;
                    foreach (SendObject sendObject in sendObjects)
                    {
                        // Only the object name "Gold" is handled. Entries with any other name are
                        // parsed and then skipped.
                        switch (sendObject.ObjectName)
                        {
                            case "Gold":
                                MoneyPack gift = new MoneyPack();
                                switch (GameData.language)
                                {
                                    // EN and any language without its own case share this branch.
                                    // Only DE gets German texts.
                                    case Language.EN:
                                    default:
                                        gift.name = sendObject.Sender + "'s Money Present";
                                        // Convert.ToInt16 accepts -32768 to 32767: "500" becomes
                                        // 500, "40000" throws OverflowException, and non-numeric
                                        // text throws FormatException, ending the coroutine.
                                        gift.mp = Convert.ToInt16(sendObject.ObjectValuemp);
                                        gift.wp = Convert.ToInt16(sendObject.ObjectValuewp);
                                        gift.description = "This bag of " + gift.mp + "MP and " + gift.wp + "WP you got from "
                                            + sendObject.Sender + ", a very lovable guild member.";
                                        break;
                                    case Language.DE:
                                        gift.name = sendObject.Sender + "'s Geld Geschenk";
                                        gift.mp = Convert.ToInt16(sendObject.ObjectValuemp);
                                        gift.wp = Convert.ToInt16(sendObject.ObjectValuewp);
                                        gift.description = "Diesen Beutel mit " + gift.mp + "MP und " + gift.wp + "WP hat dir "
                                            + sendObject.Sender + " geschickt, ein sehr angenehmes Gildenmitglied.";
                                        break;
                                }
                                // The gift is stored in moneyBank; money and harvestpoints
                                // themselves are not changed here.
                                GameData.current.activePlayerData.moneyBank.Add(gift);
                                break;
                        }
                        count++;
                    }

                }
            }
        }
        GetComponent<GUI_Community>().isReadingObjects = false;
        yield return null;
    }
    public IEnumerator SendObjectToDB(SendObject theSendObject)
    {
        if (GameData.isNetwork)
        {
            Player player = GameData.current.activePlayerData;
            string hash = Md5Sum(macadress + player.playerName + secretKey);
            // The amounts travel as the strings held in the object, escaped like the other fields.
            string post_url = dbSendObjectURL + "macadress=" + WWW.EscapeURL(macadress) +
                        "&playername=" + WWW.EscapeURL(player.playerName) +
                        "&hash=" + hash + "&guild=" + WWW.EscapeURL(player.guildName) +
                        "&sender=" + WWW.EscapeURL(theSendObject.Sender) + "&objectname=" + WWW.EscapeURL(theSendObject.ObjectName) +
                        "&objectvaluemp=" + WWW.EscapeURL(theSendObject.ObjectValuemp) + "&objectvaluewp=" + WWW.EscapeURL(theSendObject.ObjectValuewp);

            // Post the URL to the site and create a download object to get the result.
            WWW hs_get = new WWW(post_url);

            yield return hs_get; // Wait until the download is done

            if (hs_get.error != null)
            {
                switch (GameData.language)
                {
                    case Language.EN:
                    default:
                        GameData.messageText = "Server Error, try new.";
                        break;
                    case Language.DE:
                        GameData.messageText = "Server Fehler, versuche es noch einmal.";
                        break;
                }
                GameData.current.isMessage = true;
                GetComponent<GUI_Community>().isSendingObject = false;
            }
            else
            {
                switch (GameData.language)
                {
                    case Language.EN:
                    default:
                        GameData.messageText = "You sent gold to " + GetComponent<GUI_Community>().currentSendObject.Sender;
                        break;
                    case Language.DE:
                        GameData.messageText = "Du hast einen Geldbeutel an " + GetComponent<GUI_Community>().currentSendObject.Sender
                            + " gesendet.";
                        break;
                }
                GameData.current.isMessage = true;
                // The deducted amounts come from GUI_Community.currentSendObject, not from the
                // parameter, so they match what was sent only when the caller passed that same
                // object. Both are read before currentSendObject is replaced below.
                GameData.current.activePlayerData.money -= Convert.ToInt16(GetComponent<GUI_Community>().currentSendObject.ObjectValuemp);
                GameData.current.activePlayerData.harvestpoints -= Convert.ToInt16(GetComponent<GUI_Community>().currentSendObject.ObjectValuewp);
                GetComponent<GUI_Community>().currentSendObject = new SendObject();
                GetComponent<GUI_Community>().currentSendObject.Sender = string.Empty;
                GetComponent<GUI_Community>().currentSendObject.ObjectName = string.Empty;
                // The amounts are reset to "0" rather than empty, so a later Convert.ToInt16 on
                // them parses instead of throwing FormatException.
                GetComponent<GUI_Community>().currentSendObject.ObjectValuemp = "0";
                GetComponent<GUI_Community>().currentSendObject.ObjectValuewp = "0";
                GetComponent<GUI_Community>().isSendingObject = false;
                // Sending an object raises this skill by 0.003, three times the gain from a
                // message.
                GameData.current.activePlayerData.kontaktfähigkeit += 0.003f;
            }
        }
        else
        {
            switch (GameData.language)
            {
                case Language.EN:
                    GameData.messageText = "Sorry you must be online to do this.";
                    break;
                case Language.DE:
                    GameData.messageText = "Entschulige, das geht nur online.";
                    break;
                default:
                    GameData.messageText = "Sorry you must be online to do this.";
                    break;
            }
            GameData.current.isMessage = true;
            GetComponent<GUI_Community>().isSendingObject = false;
        }
        yield return null;
    }

    // Creates the hex MD5 hash of the given string
    public string Md5Sum(string strToEncrypt)
    {
        System.Text.UTF8Encoding ue = new System.Text.UTF8Encoding();
        byte[] bytes = ue.GetBytes(strToEncrypt);

        // hash bytes
        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
        byte[] hashBytes = md5.ComputeHash(bytes);

        // Convert the hashed bytes to a string (base 16)
        string hashString = string.Empty;

        for (int i = 0; i < hashBytes.Length; i++)
        {
            // Each byte becomes two lowercase hex digits: 10 turns into "a" and is padded to "0a".
            hashString += Convert.ToString(hashBytes[i], 16).PadLeft(2, '0');
        }

        // MD5 yields 16 bytes, giving 32 digits already, so this padding leaves the string
        // unchanged.
        return hashString.PadLeft(32, '0');
    }

    // Uses the unique device identifier as the player's id
    public string GetMacAddress()
    {
        string number = string.Empty;

        number = SystemInfo.deviceUniqueIdentifier;

        if (cryptMacAdress)
        {
            // The encrypted text replaces the identifier entirely, so the server sees a different
            // id depending on cryptMacAdress.
            number = Cryptography.EncryptStringAES("YOUR_ENCRYPTION_KEY", number);
        }

        return number;
    }

    public static string[] SplitTextInArray(string text)
    {
        // Splits on '\n' only: "a\nb\n" gives "a", "b" and "". A '\r' before each newline stays at
        // the end of its line.
        return text.Split(new Char[] { '\n' });
    }

    /// <summary>
    /// Parses tab-separated message lines in the order sender, subject, text, as in
    /// "Sender\tSubject\tText".
    /// </summary>
    public static List<Message> SplitMessagesInArray(string text)
    {
        string[] textMessages = SplitTextInArray(text);
        List<Message> allMessages = new List<Message>();
        foreach (string msg in textMessages)
        {
            // Lines of three characters or fewer, such as the empty piece after a trailing
            // newline, are skipped.
            if (msg.Length > 3)
            {
                // Each kept line needs at least three tab-separated fields, or chunks[2] throws
                // IndexOutOfRangeException. Fields after the third are ignored.
                string[] chunks = msg.Split('\t');

                Message message = new Message();
                message.Sender = chunks[0];
                message.Subject = chunks[1];
                message.Messagetext = chunks[2];
                allMessages.Add(message);
            }
        }
        return allMessages;
    }
    /// <summary>
    /// Removes one line from the stored message text and rebuilds DBMessages. It returns true in
    /// every case.
    /// </summary>
    public bool DeleteMessageFromArray(int number)
    {
        string[] textMessages = SplitTextInArray(GameData.current.DBmessages);
        string textMessagesNew = string.Empty;
        int count = 0;
        foreach(string msg in textMessages)
        {
            // number counts raw lines, including the short ones SplitMessagesInArray skips, so it
            // equals a DBMessages index only while no short line comes before it.
            if (number != count)
            {
                // Every kept line gets a newline, including an empty last piece: deleting index 0
                // from "aaaa\nbbbb\n" gives "bbbb\n\n".
                textMessagesNew += (msg+"\n");
            }
            count++;
        }
        GameData.current.DBmessages = textMessagesNew;
        GetComponent<GUI_Community>().DBMessages.Clear();
        GetComponent<GUI_Community>().DBMessages = SplitMessagesInArray(textMessagesNew);
        return true;
    }
    public bool DeleteAllMessageFromArray()
    {
        // Clears both the stored text and the displayed list. It returns true in every case.
        GameData.current.DBmessages = string.Empty;
        GetComponent<GUI_Community>().DBMessages = new List<Message>();
        return true;
    }

    /// <summary>
    /// Same line parsing as SplitMessagesInArray, but with four fields per line: sender, object
    /// name, mp value and wp value. A kept line with fewer than four fields throws
    /// IndexOutOfRangeException.
    /// </summary>
    public static List<SendObject> SplitObjectsInArray(string text)
    {
        string[] textObjects = SplitTextInArray(text);
        List<SendObject> allObjects = new List<SendObject>();
        foreach (string obj in textObjects)
        {
            if (obj.Length > 3)
            {
                string[] chunks = obj.Split('\t');

                SendObject sendObject = new SendObject();
                sendObject.Sender = chunks[0];
                sendObject.ObjectName = chunks[1];
                sendObject.ObjectValuemp = chunks[2];
                sendObject.ObjectValuewp = chunks[3];
                allObjects.Add(sendObject);
            }
        }
        return allObjects;
    }

    /// <summary>
    /// Returns the input with the line at index number removed, counting raw lines; it reads no
    /// stored state and changes none. Each kept line gets a '\n', so "a\nb\n" with number 0 gives
    /// "b\n\n".
    /// </summary>
    public string DeleteObjectFromSendObjectString(int number, string sendObjectString)
    {
        string[] textObjects = SplitTextInArray(sendObjectString);
        string textObjectsNew = string.Empty;
        int count = 0;
        foreach (string msg in textObjects)
        {
            if (number != count)
            {
                textObjectsNew += (msg + "\n");
            }
            count++;
        }
        return textObjectsNew;
    }
}
