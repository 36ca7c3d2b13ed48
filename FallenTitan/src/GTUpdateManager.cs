/*
 * Runs the startup resource update as a Unity component. It shows a progress window, fetches a URL
 * configuration, downloads the remote package description XML and compares it with the locally
 * saved one, then either downloads and extracts a full resource zip or fetches only the changed
 * files one after another. Control moves through asynchronous callbacks: testLoadXML hands the
 * parsed URL to handRequestXML, the XML download ends in OnDownloadXmlComplete, which branches to
 * DownloadZip or UpdateAssetbundle, and each file download ends in its own completion handler.
 * Shared fields carry state between these steps: mExist holds the local package, mGame the remote
 * one, and fillAmount the progress target. The flags m_isRequestLoad, mComplete and mInstallAPK
 * are set by callbacks and acted on in the next Update. Downloads resume from version-named
 * temporary files and are checked by MD5 before being moved into place and recorded in the saved
 * XML.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using System.Collections;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Collections.Generic;
using ZalveFen;
using Ionic.Zip;


public class GTUpdateManager : MonoBehaviour
{
    /// <summary>
    /// When set, the next Update waits one second and restarts the whole load from beginLoad.
    /// Failure paths set it to retry, and beginLoad clears it.
    /// </summary>
    private bool m_isRequestLoad = false;
    private string mDataPath;
    /// <summary>
    /// Describes the running app (version, channel, platform, system) and is filled by
    /// SetupProgram. CheckProgram compares it against the remote package's program entry.
    /// </summary>
    private GTGamePackage.MainProgram mProgram;
    /// <summary>
    /// Package description parsed from the downloaded XML; its file lists and zip entry are the
    /// target state.
    /// </summary>
    private GTGamePackage mGame;
    /// <summary>
    /// Package description read from the saved or bundled XML before the download. Null means there
    /// is none, which sends the flow to a full zip download.
    /// </summary>
    private GTGamePackage mExist;
    /// <summary>
    /// Set by any step that ends the update, whether it succeeded or not. Update then reactivates
    /// the scene manager and destroys this object.
    /// </summary>
    private bool mComplete = false;
    /// <summary>
    /// Path of a verified APK waiting to be installed. A download callback sets it, and the next
    /// Update consumes and clears it.
    /// </summary>
    private string mInstallAPK;
    private UISprite mProgressSprite;
    private UILabel mLabel;
    /// <summary>
    /// Local x scale of the progress sprite at 100 percent; Update multiplies the smoothed fill
    /// fraction by it.
    /// </summary>
    private readonly float m_TotleLength = 375;
    /// <summary>
    /// Target progress fraction written by the download, extraction and reset steps; the visible
    /// bar eases toward it in Update.
    /// </summary>
    private float fillAmount;
    /// <summary>
    /// Velocity state that Mathf.SmoothDamp carries between frames; it must persist across calls
    /// for the damping to stay continuous.
    /// </summary>
    private float dampVelocity;

    /// <summary>
    /// Set on pause and on destroy. While it is set, the per-file download chain ends instead of
    /// retrying a file or starting the next one.
    /// </summary>
    private bool misStop = false;

    /// <summary>
    /// Name of the resource folder inside the save path. Zip entries under it are extracted to a
    /// sibling folder with .tmp appended, which is swapped in afterwards.
    /// </summary>
    private static readonly string ResDirRoot = "res";

    /// <summary>
    /// URL of the configuration that holds the package XML address; SetupProgram sets it.
    /// </summary>
    private static string m_XmlUrl;

    private string m_lable_downloadapk;
    private string m_lable_updateressource ;
    private string m_lable_installapk;
    private string m_lable_extractzip;
    private string m_lable_downloadzip;
    private string m_label_retrydownload;

    private GTWindow checkWin;

    private void CreatePackXML()
    {
        string root = GTResourceManager.GetSavePath();
        if (!Directory.Exists(root))
        {
            Helper.LogError("can not find resource path");
            return;
        }
        string path = root + "/" + typeof(GTGamePackage).Name + ".xml";
        if (File.Exists(path))
            return;

        string[] files = Directory.GetFiles(GTResourceManager.GetDataPath(), "*", SearchOption.AllDirectories);
        if (files == null)
            return;
        GTGamePackage game = new GTGamePackage();
        for (int i = 0; i < files.Length; i++)
        {
            string f = files[i];
            f = f.Replace('\\', '/');
            FileInfo fi = new FileInfo(f);
            GTGamePackage.Resource r = new GTGamePackage.Resource();
            r.downloaded = false;
            r.md5 = Md5File(f);
            r.forceUpdate = false;
            r.size = fi.Length;
            r.url = f;
            r.version = 0;
            game.assetbundles.Add(r);
        }
        game.program.md5 = string.Empty;
        game.program.forceUpdate = false;
        game.program.channel = GameApplicationInformation.getInstance().Channel();
        game.program.platform = GameApplicationInformation.getRunTimePlatform().ToString();
        game.program.size = 0;
        game.program.url = string.Empty;
        game.program.version = GameApplicationInformation.Version();
        game.program.system = GameApplicationInformation.getRunTimePlatform();
        game.program.resVer = 0;
        game.WriteXml(root);
    }

    /// <summary>
    /// Starts one load attempt. It resolves the status texts, clears the retry flag so Update does
    /// not restart it every frame, and starts the URL request, whose result arrives later through
    /// testLoadXML.
    /// </summary>
    void beginLoad()
    {
        m_lable_downloadapk = Localization.Localize("download apk...");
        m_lable_updateressource = Localization.Localize("update resource...");
        m_lable_installapk = Localization.Localize("install apk...");
        m_lable_extractzip = Localization.Localize("extract zip package...");
        m_lable_downloadzip = Localization.Localize("download resource zip package...");
        m_label_retrydownload = Localization.Localize("choose area error 1");

        m_isRequestLoad = false;

        Helper.Log("get data path:" + mDataPath);

        Helper.Log("begin request packUrl");

        GameApplicationInformation.getInstance().SendEvent((int)GameEventKeeper.updateResourceEvent.REQUEST_PACKURL, 0, 0, false);

        // requestPackUrl only starts a coroutine and returns an empty string; the real value comes
        // back through handRequestXML.
        string packUrl = requestPackUrl();
    }

    /// <summary>
    /// Takes a '#'-separated string whose first item is the package XML URL and whose third item,
    /// when present, is the remote resource version. If the saved package already has that resource
    /// version, the update ends at once. Otherwise the remote version is stored on mExist and the
    /// XML download starts.
    /// </summary>
    private void handRequestXML(string xmlpack)
    {
        string packUrl = xmlpack;
        // Anything empty, or lacking 'xml', counts as a failed request and ends the update without
        // downloading.
        if (string.IsNullOrEmpty(packUrl) || packUrl.Contains("xml") == false)
        {
            Helper.LogError("request pack url failed");
            System.Threading.Thread.Sleep(1000);
            mComplete = true;
            return;
        }
        Helper.Log("request packUrl:" + packUrl);
        GameApplicationInformation.getInstance().SendEvent((int)GameEventKeeper.updateResourceEvent.REQUEST_COMPLETE, 0, 0, false);
        string[] items = packUrl.Split(new string[] { "#" }, StringSplitOptions.None);
        if (items.Length > 0)
        {
            mExist = CheckExistXml();
            // Example: with a value like A#B#12 and a saved resVer of 12, nothing is downloaded.
            // With a saved resVer of 11, mExist.program.resVer becomes 12 and the XML is fetched.
            // If the third item is not a number, TryParse sets resVer to 0, so a saved resVer of 0
            // still counts as a match.
            if (mExist != null && items.Length >= 3)
            {
                int resVer = 0;
                bool suc = int.TryParse(items[2], out resVer);
                if (mExist.program.resVer == resVer)
                {
                    mComplete = true;
                    return;
                }
                else
                {
                    if (suc)
                        mExist.program.resVer = resVer;
                }
            }
            // DonwloadFileWithVersion uses the same argument order, with the two integers as the
            // resume offset and the total size. Here both are zero and no chunk handler is given.
            GTFileDownloader.Request(items[0], 0, 0, null, OnDownloadXmlComplete, DownloadXmlTimeoutCallback, null, null, string.Empty, 0L);
            GameApplicationInformation.getInstance().SendEvent((int)GameEventKeeper.updateResourceEvent.READWRITE_NOTIFY, 0, 0, false);
        }
        else
        {
            Helper.LogError("packurl error:" + packUrl);
            mComplete = true;
        }
    }

    /// <summary>
    /// On timeout, retries the XML fetch with the same URL and shows the retry text. The retries
    /// repeat for as long as timeouts occur.
    /// </summary>
    public void DownloadXmlTimeoutCallback(GTFileDownloader.RequestState state)
    {
        Helper.LogError("DownloadXmlTimeoutCallback retry");
        mLabel.text = m_label_retrydownload;
        GTFileDownloader.Request(state.url, 0, 0, null, OnDownloadXmlComplete, DownloadXmlTimeoutCallback, null, null, string.Empty, 0L);
    }

    /// <summary>
    /// Returns 1 when the screen lies inside the 960x640 to 1280x800 range. Outside that range it
    /// returns the larger of width/1280 and height/800, but only when the width and height ratio
    /// ranges overlap; otherwise it falls back to 1. Example: 1920x1080 gives x ratios 1.5 to 2 and
    /// y ratios 1.35 to 1.6875, which overlap, so the scale is 1.5. 2560x800 gives 2 to 2.67
    /// against 1 to 1.25, which do not overlap, so the scale is 1.
    /// </summary>
    private float getScreenScale()
    {
        Vector2 realResolution = new Vector2(Screen.width, Screen.height);
        Vector2 min = new Vector2(960, 640);
        Vector2 max = new Vector2(1280, 800);
        if (realResolution.x < min.x || realResolution.x > max.x || realResolution.y < min.y || realResolution.y > max.y)
        {
            Vector2 xScale = new Vector2(realResolution.x / max.x, realResolution.x / min.x);
            Vector2 yScale = new Vector2(realResolution.y / max.y, realResolution.y / min.y);
            if (xScale.x < yScale.y && yScale.x < xScale.y)
            {
                return Mathf.Max(xScale.x, yScale.x);
            }
        }
        return 1.0f;
    }

    /// <summary>
    /// When the app version differs from the one recorded in the local config, deletes the saved
    /// package XML and records the new version. CheckExistXml then falls back to the bundled XML
    /// with resVer -1, so a new app version does not compare against resource state saved by an
    /// older build.
    /// </summary>
    private void deleteOldRes()
    {
        LocalConfig.Config localConfig = LocalConfig.singleton().GetConfig();
        if (localConfig.resVersion != GameApplicationInformation.Version())
        {
            string path = GTResourceManager.GetSavePath() + "/" + typeof(GTGamePackage).Name + ".xml";
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            localConfig.resVersion = GameApplicationInformation.Version();
            LocalConfig.singleton().writeFile();
        }
    }

    /// <summary>
    /// Sets the shared screen scale in Awake, so it is in place before this object's Start runs.
    /// </summary>
    void Awake()
    {
        FTSceneManager.screenScale = getScreenScale();
    }

    /// <summary>
    /// Builds the progress window, prepares the program description and URL, finds the bar and tip
    /// label, then starts the first load. The order matters: SetupProgram sets mDataPath and
    /// m_XmlUrl, which beginLoad and every path helper use. The sprite and label must be found
    /// before any callback writes to them.
    /// </summary>
    void Start()
    {
        string uiPatch = "ui/scene_login/checkResource";
        GTWindow win = GTWindowManager.LoadWindowFromResources(null, uiPatch, GTWindow.WindowLayer.Window, typeof(FTWindowSmithy),true);
        if (win != null)
        {
            win.name = uiPatch;
            win.Enable(true);
            win.transform.parent = transform;
        }
        checkWin = win;

        deleteOldRes();

        Helper.Log("setProgram......");

        SetupProgram();
        Helper.Log("end set Programe....");
        Helper.Log("begin GTUpdateManager.Start()");
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            SetUpdateManagerRunning(true);
        }
        misStop = false;

        // The bar starts at an x scale of 0.01 rather than 0, the same minimum that Update
        // enforces.
        mProgressSprite = win.transform.Find("Camera/Panel/Anchor_bottom/Background/progress").GetComponent<UISprite>();
        mProgressSprite.transform.localScale = new Vector3(0.01f, mProgressSprite.transform.localScale.y, mProgressSprite.transform.localScale.z);
        mLabel = win.transform.Find("Camera/Panel/Anchor_bottom/Background/tip").GetComponent<UILabel>();
       
        fillAmount = 0f;

        mLabel.text = Localization.Localize("request resource config...");
        m_isRequestLoad = true;

        beginLoad();
    }

    private static void SetUpdateManagerRunning(bool running)
    {
    }

    /// <summary>
    /// Fills mProgram with the running app's identity and fixes the save path used for all temp and
    /// final files. The presence of IsTest.txt in that path selects the flag passed to getPackUrl.
    /// </summary>
    private void SetupProgram()
    {
        Helper.Log("begin new GTGamePackage.MainProgram..");
        mProgram = new GTGamePackage.MainProgram();
        Helper.Log("end new GTGamePackage.MainProgram..");
        mProgram.version = GameApplicationInformation.Version();
        mProgram.channel = GameApplicationInformation.getInstance().Channel();
        mProgram.platform = GameApplicationInformation.getRunTimePlatform().ToString();
        mProgram.system = GameApplicationInformation.getRunTimePlatform();

        mDataPath = GTResourceManager.GetSavePath();
        //判断IsTest文件是否存在
        string istestpath = GTResourceManager.GetSavePath() + "/IsTest.txt";

        if (File.Exists(istestpath))
        {
            m_XmlUrl = getPackUrl(false);
        }
        else
        {
            m_XmlUrl = getPackUrl(true);
        }
    }

    /// <summary>
    /// Runs once per frame and is where the callback flags take effect. The downloader is updated
    /// first, then completion, any pending install and any retry are handled, and finally the bar
    /// is animated.
    /// </summary>
    void Update()
    {
        GTFileDownloader.Update();

        if (mComplete)
        {
            Helper.Log("update complete");
            mComplete = false;
            // FindObjectsOfTypeAll also returns inactive objects, which is how the disabled scene
            // manager is found and switched back on.
            UnityEngine.Object[] objs = Resources.FindObjectsOfTypeAll(typeof(FTSceneManager));
            if (objs != null && objs.Length > 0)
            {
                (objs[0] as FTSceneManager).gameObject.SetActive(true);
            }
            // Destruction is delayed by one second through a coroutine; OnDestroy then clears the
            // downloader's requests.
            StartCoroutine(DestroyUpdateManager());
        }

        if (!string.IsNullOrEmpty(mInstallAPK))
        {
            InstallAPK(mInstallAPK);
            mInstallAPK = null;
        }

        if (m_isRequestLoad)
        {
            // The one-second sleep blocks the frame as a pause before the retry. beginLoad clears
            // the flag, so this runs once per failure.
            System.Threading.Thread.Sleep(1000);
            beginLoad();
        }

        if (mProgressSprite != null)
        {
            // Eases the shown fraction toward the target over roughly 0.1 seconds. Example: a
            // target of 0.4 gives a width of 0.4 * 375 = 150 once the bar settles. A width of
            // exactly 0 is raised to 0.01 so the scale never becomes zero.
            mProgressSprite.fillAmount = Mathf.SmoothDamp(mProgressSprite.fillAmount, fillAmount, ref dampVelocity, 0.1f);

            float width = mProgressSprite.fillAmount * m_TotleLength;
            if (width == 0)
            {
                width = 0.01f;
            }
            mProgressSprite.transform.localScale = new Vector3(width, mProgressSprite.transform.localScale.y, mProgressSprite.transform.localScale.z);

        }
    }

    /// <summary>
    /// Sets misStop, which makes the per-file download chain finish instead of continuing.
    /// </summary>
    void onPause()
    {
        misStop = true;
    }

    /// <summary>
    /// Clears misStop; a chain that it already ended is not restarted here.
    /// </summary>
    void onRest()
    {
        if (misStop)
        {
            misStop = false;
        }
    }

    /// <summary>
    /// Sets misStop and clears the downloader's requests before unloading unused assets.
    /// </summary>
    void OnDestroy()
    {
        misStop = true;
        GTFileDownloader.ClearRequests();
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            SetUpdateManagerRunning(false);
        }
        Resources.UnloadUnusedAssets();
    }

    IEnumerator DestroyUpdateManager()
    {
        yield return new WaitForSeconds(1);

        Destroy(gameObject);
    }

    /// <summary>
    /// Parses the downloaded bytes into mGame and copies the resource version chosen in
    /// handRequestXML over from mExist, so it is saved with the new description. With no local
    /// package everything comes from the full zip; with one, only differing files are fetched. A
    /// parse failure ends the update.
    /// </summary>
    private void OnDownloadXmlComplete(GTFileDownloader.RequestState state, int size, string md5)
    {
        Helper.Log("GTPack.xml download  sucess");
        mGame = GTGamePackage.ReadXml(state.requestData.ToArray());
        if (mGame != null)
        {
            if (mExist != null)
            {
                mGame.program.resVer = mExist.program.resVer;
            }

            Helper.Log("Parse GTGamePack.xml success");
            Helper.Log("check xml suc");
            Helper.Log("cOnDownloadXmlComplete3");


            if (mExist == null)
            {
                Helper.Log("begin downloadzip");
                DownloadZip();
            }
            else
            {
                Helper.Log("begin UpdateAssetbundle");
                UpdateAssetbundle();
            }
        Helper.Log("cOnDownloadXmlComplete4");

        }
        else
        {
            Helper.LogError("Parse GTGamePack.xml failed");
            mComplete = true;
        }
        Helper.Log("cOnDownloadXmlComplete5");

    }


    /// <summary>
    /// Returns false and starts an APK download when the remote program targets the same system,
    /// platform and channel but has a different version. It does the same when the version matches
    /// but the MD5 differs from the saved one. A mismatch in system, platform or channel returns
    /// true without downloading.
    /// </summary>
    bool CheckProgram()
    {
        Helper.Log("CheckProgram1");
        if (mProgram.system == mGame.program.system && mProgram.platform == mGame.program.platform
            && mProgram.channel == mGame.program.channel)
        {
            Helper.Log("CheckProgram2");
            if (mProgram.version != mGame.program.version)
            {
                Helper.Log("CheckProgram3");
                DownloadProgram(mGame.program);
                Helper.Log("CheckProgram4");
                return false;
            }

            Helper.Log("CheckProgram5");
            if (mExist != null)
            {
                Helper.Log("CheckProgram6");
                if (mExist.program.md5 != mGame.program.md5)
                {
                    Helper.Log("CheckProgram6");
                    DownloadProgram(mGame.program);
                    Helper.Log("CheckProgram7");
                    return false;
                }
                Helper.Log("CheckProgram8");
            }
            Helper.Log("CheckProgram9");
        }
        Helper.Log("CheckProgram10");
        return true;
    }



    /// <summary>
    /// Joins the save path with the last URL segment and then strips that segment again, so the
    /// result is mDataPath itself for any URL.
    /// </summary>
    private string GetFileDir(string url, GTGamePackage game)
    {
        string savePath = url.Substring(url.LastIndexOf('/') + 1);
        savePath = mDataPath + "/" + savePath;

        string dirPath = savePath.Substring(0, savePath.LastIndexOf('/'));
        return dirPath;
    }

    /// <summary>
    /// Temp files sit flat in the save path, named from the version and the URL's file name.
    /// Example: a URL ending in /res/ui/a.ab with version 3 gives mDataPath/3_a.ab.tmp. The version
    /// prefix keeps a partial file of one version from being resumed as another.
    /// </summary>
    private string GetTempFilePath(string url, string version, GTGamePackage game)
    {
        string savePath = url.Substring(url.LastIndexOf('/') + 1);
        savePath = mDataPath + "/" + savePath;

        string fileName = url.Substring(url.LastIndexOf('/') + 1);
      
        string dirPath = savePath.Substring(0, savePath.LastIndexOf('/'));

        string tmpName = version + "_" + fileName + ".tmp";

        string tmpPath = dirPath + "/" + tmpName;

        return tmpPath;
    }

    /// <summary>
    /// Maps a URL to its final location by keeping everything from the last /res/ on, or only the
    /// file name when there is no /res/. Example: a URL ending in /x/res/ui/a.ab maps to
    /// mDataPath/res/ui/a.ab, and one ending in /pack.zip maps to mDataPath/pack.zip.
    /// </summary>
    private string GetFilePath(string url, GTGamePackage game)
    {

        int firstIdx = url.LastIndexOf("/res/");
        if (firstIdx == -1)
        {
            firstIdx = url.LastIndexOf('/');
        }
        string savePath = url.Substring(firstIdx);
        savePath = mDataPath + savePath;
        string modPath = savePath;
        return modPath;
    }

    /// <summary>
    /// Starts or resumes a download into the temp file. An existing temp file's length becomes the
    /// resume offset and sets the bar to the matching fraction; for example, 400 of 1000 bytes
    /// gives 0.4. When the temp length already equals the expected size, the completion callback
    /// runs at once with size 0 and the stored MD5, so the caller's verification decides whether
    /// the file is good.
    /// </summary>
    private void DonwloadFileWithVersion(string url, GTFileDownloader.OnDownloadComplete callback, string version, long size, string md5, object info)
    {

        string tmpPath = GetTempFilePath(url, version,mGame);

        int tmpSize = 0;
        int downloadSize = 0;
        if (File.Exists(tmpPath))
        {
            long fSize = new FileInfo(tmpPath).Length;
            tmpSize = (int)fSize;
            downloadSize = (int)size;
            fillAmount = (float)fSize / (float)size;
        }

        // With no temp file, tmpSize stays 0, so an expected size of 0 also takes this direct
        // path.
        if (tmpSize == size)
        {
            if (callback != null)
            {
                GTFileDownloader.RequestState state = new GTFileDownloader.RequestState();
                state.url = url;
                state.version = version;
                state.info = info;
                callback.Invoke(state, 0, md5);
            }
           
        }
        else
        {
            string folder = GetFileDir(url,mGame);
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            // Chunks go to OnDonwloadFileWithVersionRead, which appends them to the temp file. The
            // version, info, MD5 and size are passed along so that a timeout retry can rebuild
            // this call from the request state.
            GTFileDownloader.Request(url, tmpSize, downloadSize, OnDonwloadFileWithVersionRead, callback, DownloadFileTimeOut, version, info,md5,size);
        }
    }

    /// <summary>
    /// Restarts the same file from the request state. Because the temp file keeps what already
    /// arrived, the retry resumes from its current length.
    /// </summary>
    private void DownloadFileTimeOut(GTFileDownloader.RequestState state)
    {
        Helper.LogError("DownloadFileTimeOut retry");
        mLabel.text = m_label_retrydownload;
        DonwloadFileWithVersion(state.url, state.completeCallback, state.version,state.size,state.md5, state.info);
    }

    /// <summary>
    /// Appends each received chunk to the temp file, opening and closing it for every chunk, and
    /// advances the target by the chunk's share of state.rangeEnd.
    /// </summary>
    private void OnDonwloadFileWithVersionRead(GTFileDownloader.RequestState state, int size)
    {

        if (mLabel.text != m_lable_downloadzip)
        {
            mLabel.text = m_lable_downloadzip;
        }
        string tmpPath = GetTempFilePath(state.url, state.version, mGame);
        FileStream stream = File.Open(tmpPath, FileMode.Append, FileAccess.Write);
        if (stream != null)
        {
            stream.Write(state.bufferRead, 0, size);
            stream.Close();
        }
        fillAmount += ((float)size) / ((float)state.rangeEnd);
    }

    /// <summary>
    /// Resets the bar, shows the APK text and downloads the program, passing the program object
    /// itself as info so that OnDownloadProgramComplete can read it back.
    /// </summary>
    private void DownloadProgram(GTGamePackage.MainProgram program)
    {
        Helper.Log("DownloadProgram " + program.url);

        mProgressSprite.fillAmount = 0f;
        fillAmount = mProgressSprite.fillAmount;
        mLabel.text = m_lable_downloadapk;
        DonwloadFileWithVersion(program.url, OnDownloadProgramComplete, program.version, program.size, program.md5, program);
    }

    /// <summary>
    /// Verifies the temp APK against the expected MD5 before moving it into place; a missing file
    /// or a mismatch restarts the whole load. After the move, the program entry is saved into the
    /// package XML and the path is queued in mInstallAPK for Update.
    /// </summary>
    private void OnDownloadProgramComplete(GTFileDownloader.RequestState state, int size, string md5)
    {
        Helper.Log("OnDownloadProgramComplete");
        string tmpPath = GetTempFilePath(state.url,state.version, mGame);
        string filePath = GetFilePath(state.url, mGame);
        if (File.Exists(tmpPath) == false)
        {
            m_isRequestLoad = true;
            return;
        }
        string verMd5 = Md5File(tmpPath);
        if (md5 != verMd5)
        {
            Helper.LogError("down load apk file md5 is error, will redownload");
            m_isRequestLoad = true;
            return;
        }
       
        GTGamePackage.MainProgram program = state.info as GTGamePackage.MainProgram;
        program.downloaded = true;

        // File.Move throws when the destination exists, so any older file is removed first.
        if (File.Exists(filePath))
        {
            File.Delete(filePath);
        }
        File.Move(tmpPath, filePath);
        if (mExist != null)
        {
            mExist.program = program;
            mExist.webRoot = mGame.webRoot;
            mExist.WriteXml(mDataPath);
        }
        else
            mGame.WriteXml(mDataPath);
        mInstallAPK = filePath;
    }

    /// <summary>
    /// Resets the bar and passes the path to a static InstallAPK method on an Android Java class
    /// through AndroidJavaClass.
    /// </summary>
    private void InstallAPK(string path)
    {
        Helper.Log("InstallAPK " + path);
        mProgressSprite.fillAmount = 0f;
        fillAmount = mProgressSprite.fillAmount;
        mLabel.text = m_lable_installapk;
        AndroidJavaClass jc = new AndroidJavaClass("com.crystal.zalvefen.GTAndroidInterface");
        jc.CallStatic("InstallAPK", path);
    }

    /// <summary>
    /// Uses the package XML in the save path as it is, if one exists. Otherwise it reads the copy
    /// under the data path and stamps it with the running app's identity and resVer -1. Since -1
    /// differs from any non-negative server value, the first check downloads the XML.
    /// </summary>
    private GTGamePackage CheckExistXml()
    {
        string path = mDataPath + "/" + typeof(GTGamePackage).Name + ".xml";
        if (File.Exists(path))
        {

            GTGamePackage game = GTGamePackage.ReadXml(File.ReadAllBytes(path));
            return game;
        }
        else
        {
            path = GTResourceManager.GetDataPath() + typeof(GTGamePackage).Name + ".xml";
            if (File.Exists(path))
            {
                GTGamePackage game = GTGamePackage.ReadXml(File.ReadAllBytes(path));
                game.program.channel = GameApplicationInformation.getInstance().Channel();
                game.program.version = GameApplicationInformation.Version();
                game.program.platform = GameApplicationInformation.getRunTimePlatform().ToString();
                game.program.system = GameApplicationInformation.getRunTimePlatform();
                game.program.resVer = -1;
                return game;
            }
            return null;
        }
    }

    /// <summary>
    /// Resets the bar and downloads the package's full resource zip with no info object; the zip's
    /// version number becomes the temp-file prefix.
    /// </summary>
    private void DownloadZip()
    {
        Helper.Log("DownloadZip");
        mProgressSprite.fillAmount = 0f;
        fillAmount = mProgressSprite.fillAmount;
        mLabel.text = m_lable_downloadzip;
        DonwloadFileWithVersion(mGame.zip.url, OnDownloadZipComplete, mGame.zip.version.ToString(), mGame.zip.size, mGame.zip.md5, null);
    }

    /// <summary>
    /// Validates, places and extracts the full resource zip. Each of these sets the retry flag: a
    /// size of -1 or an empty MD5, a missing temp file, a hash mismatch, or a failed extraction. A
    /// mismatched temp file and a zip that fails to extract are deleted so the next attempt starts
    /// clean.
    /// </summary>
    void OnDownloadZipComplete(GTFileDownloader.RequestState state, int size, string md5)
    {
        Helper.Log("OnDownloadZipComplete ,size:" + size);
        if (size == -1 || string.IsNullOrEmpty(md5))
        {
            Helper.Log("load zip is failed");
            m_isRequestLoad = true;
            return;
        }
        string tmpPath = GetTempFilePath(state.url, state.version, mGame);
        string filePath = GetFilePath(state.url, mGame);
        
        mGame.zip.downloaded = true;

        if (File.Exists(tmpPath) == false)
        {
            Helper.Log("on download load zip  error .file is not exist");
            m_isRequestLoad = true;
            return;
        }

        string verMd5 = Md5File(tmpPath);
        if (verMd5 == null || verMd5 != md5)
        {
            Helper.Log("download file md5 is error ,zip will be reload");
            File.Delete(tmpPath);
            m_isRequestLoad = true;
            return;
        }

        if (File.Exists(filePath))
        {
            File.Delete(filePath);
        }
       
        File.Move(tmpPath, filePath);
        // The current res folder is removed before extraction. Unzip writes into res.tmp and
        // renames it to res, so only the new content remains.
        string oldRes = new FileInfo(filePath).DirectoryName + "/" + ResDirRoot;
        if (Directory.Exists(oldRes))
        {
            Directory.Delete(oldRes, true);
        }
        bool suc = Unzip(filePath);
        if (suc == false)
        {
            Helper.Log("unzip error,will be reload zip file");
            File.Delete(filePath);
            m_isRequestLoad = true;
            return;
        }
        // Unzip has already saved the new file list into mExist, so this step adds the zip entry
        // and web root. With no local package, the whole remote description is saved instead.
        if (mExist != null)
        {
            mExist.zip = mGame.zip;
            mExist.webRoot = mGame.webRoot;
            mExist.WriteXml(mDataPath);
        }
        else
            mGame.WriteXml(mDataPath);
    }

    /// <summary>
    /// Extracts a zip that was downloaded as a single resource into the folder that holds it,
    /// skipping entries whose path leaves that folder, then deletes the archive. It returns false
    /// on any exception, and the caller uses that to decide whether to record the file.
    /// </summary>
    bool UnCommonZip(string path)
    {
        Helper.Log("UnCommonZip " + path);
        try
        {
            FileInfo file = new FileInfo(path);
            string outPath = file.DirectoryName + "/" + file.Name;

            ReadOptions opts = new ReadOptions();
            opts.Encoding = Encoding.UTF8;
            using (ZipFile zip = ZipFile.Read(path, opts))
            {
                foreach (ZipEntry e in zip)
                {
                    string entryPath = new FileInfo(path).DirectoryName + "/" + e.FileName;
                    if (!IsInsideFolder(entryPath, new FileInfo(path).DirectoryName))
                    {
                        Helper.LogError("skip zip entry:" + e.FileName);
                        continue;
                    }
                    if (e.IsDirectory)
                    {
                        string p1 = new FileInfo(path).DirectoryName + "/" + e.FileName;
                        if (Directory.Exists(p1) == false)
                        {
                            Directory.CreateDirectory(p1);
                        }
                    }
                    else
                    {
                        string p1 = new FileInfo(path).DirectoryName + "/" + e.FileName;
                        FileStream stream = File.OpenWrite(p1);
                        e.Extract(stream);
                        stream.Close();
                    }
                }
            }
            if (File.Exists(path))
                File.Delete(path);
        }
        catch (System.Exception e)
        {
            Helper.LogError(e.ToString());
            return false;
        }
        return true;
    }

    /// <summary>
    /// Resolves both paths with Path.GetFullPath, which collapses '..' segments, and requires the
    /// entry to start with the folder plus a separator. Example: for folder /d/data, an entry ../x
    /// resolves to /d/x and is rejected. The added separator also keeps /d/data2/f from matching
    /// /d/data.
    /// </summary>
    private static bool IsInsideFolder(string path, string folder)
    {
        string root = Path.GetFullPath(folder).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
        string full = Path.GetFullPath(path);
        return full.StartsWith(root, StringComparison.Ordinal);
    }

    /// <summary>
    /// Redirects entries under res/ into res.tmp/ and leaves other entries at the folder root.
    /// Example: res/ui/a.ab becomes dir/res.tmp/ui/a.ab, while readme.txt stays dir/readme.txt.
    /// </summary>
    private static string ToTmpResPath(string dir, string entryName)
    {
        if (entryName.StartsWith(ResDirRoot + "/", StringComparison.Ordinal))
            entryName = ResDirRoot + ".tmp" + entryName.Substring(ResDirRoot.Length);
        return dir + "/" + entryName;
    }

    /// <summary>
    /// Extracts the full zip into res.tmp, then renames it to res in a single directory move, so
    /// the res folder appears only once every entry has been written. On success it copies the
    /// remote file list into mExist, saves it and ends the update. Any exception returns false.
    /// </summary>
    bool Unzip(string path)
    {
        Helper.Log("Unzip " + path);
        mProgressSprite.fillAmount = 0f;
        fillAmount = mProgressSprite.fillAmount;
        mLabel.text = m_lable_extractzip;
        try
        {
            string outPath = new FileInfo(path).DirectoryName + "/" + ResDirRoot + ".tmp";
            string oldOutPath = new FileInfo(path).DirectoryName + "/" + ResDirRoot;
            // A res.tmp folder left over from an interrupted run is cleared first, so its stale
            // files are not moved in.
            if (Directory.Exists(outPath))
            {
                Directory.Delete(outPath, true);
            }
            ReadOptions opts = new ReadOptions();
            opts.Encoding = Encoding.UTF8;
            using (ZipFile zip = ZipFile.Read(path, opts))
            {
                float fileSize = new FileInfo(path).Length;
                foreach (ZipEntry e in zip)
                {
                    string entryPath = new FileInfo(path).DirectoryName + "/" + e.FileName;
                    if (!IsInsideFolder(entryPath, new FileInfo(path).DirectoryName))
                    {
                        Helper.LogError("skip zip entry:" + e.FileName);
                        continue;
                    }
                    if (e.IsDirectory)
                    {
                        string p1 = ToTmpResPath(new FileInfo(path).DirectoryName, e.FileName);
                        if (Directory.Exists(p1) == false)
                        {
                            Directory.CreateDirectory(p1);
                        }
                    }
                    else
                    {


                        string p1 = ToTmpResPath(new FileInfo(path).DirectoryName, e.FileName);
                        FileStream stream = File.OpenWrite(p1);
                        e.Extract(stream);
                        stream.Close();
                        // Progress grows by each entry's compressed size divided by the archive
                        // size. The total ends slightly below 1, because the archive also holds
                        // headers and a directory.
                        fillAmount += (float)e.CompressedSize / (float)fileSize;

                        System.Threading.Thread.Sleep(1);
                    }
                }
            }
            if (Directory.Exists(oldOutPath))
            {
                Directory.Delete(oldOutPath, true);
            }
            Directory.Move(outPath, oldOutPath);
            if (mExist != null)
            {
                mExist.assetbundles = mGame.assetbundles;
                mExist.webRoot = mGame.webRoot;
                mExist.WriteXml(mDataPath);
            }
            mComplete = true;
        }
        catch (System.Exception e)
        {
            Helper.LogError(e.ToString());
            return false;
        }
        return true;
    }

    /// <summary>
    /// Compares the saved and remote file lists and downloads only the files that are new or
    /// changed. Both lists are keyed by the URL from its last res/ on, so files match across
    /// different web roots, and on duplicate keys the first entry wins. A file counts as changed
    /// when its size or MD5 differs.
    /// </summary>
    private void UpdateAssetbundle()
    {
        Helper.Log("UpdateAssetbundle");
        mProgressSprite.fillAmount = 0f;
        fillAmount = mProgressSprite.fillAmount;
        
        mLabel.text = m_lable_updateressource;

        try
        {
            if (mExist != null)
            {
                Dictionary<string, GTGamePackage.Resource> oldDict = new Dictionary<string, GTGamePackage.Resource>();
                Dictionary<string, GTGamePackage.Resource> newDict = new Dictionary<string, GTGamePackage.Resource>();
                List<GTGamePackage.Resource> downloadList = new List<GTGamePackage.Resource>();
                foreach (GTGamePackage.Resource src in mExist.assetbundles)
                {
                    // When the URL has no /res/, LastIndexOf gives -1 and the key becomes the
                    // whole URL.
                    string path = src.url.Substring(src.url.LastIndexOf("/res/") + 1);
                    if (!oldDict.ContainsKey(path))
                        oldDict.Add(path, src);
                }

                foreach (GTGamePackage.Resource r in mGame.assetbundles)
                {
                    string path = r.url.Substring(r.url.LastIndexOf("/res/") + 1);
                    if (!newDict.ContainsKey(path))
                        newDict.Add(path, r);
                }

                foreach (KeyValuePair<string, GTGamePackage.Resource> p in newDict)
                {
                    if (oldDict.ContainsKey(p.Key))
                    {
                        GTGamePackage.Resource oldR = oldDict[p.Key];
                        if (oldR.size != p.Value.size || oldR.md5 != p.Value.md5)
                        {
                            downloadList.Add(p.Value);
                        }
                    }
                    else
                    {
                        downloadList.Add(p.Value);
                    }
                }
                // Fifty or more changed files switch to the full zip instead of fetching them one
                // at a time.
                if (downloadList.Count >= 50)
                {
                    Helper.Log("download file is great 50 file download zipfile");
                    DownloadZip();
                    return;
                }
                Helper.Log(downloadList.Count);
                if (downloadList.Count > 0)
                {
                    Helper.Log("begin download assetbundle:" + downloadList[0].url);
                    // The list itself is passed as info. Its first element is the file in flight,
                    // and the completion handler removes it before starting the next.
                    DonwloadFileWithVersion(downloadList[0].url, OnDownloadAssetbundleComplete, downloadList[0].version.ToString(), downloadList[0].size, downloadList[0].md5, downloadList);
                }
                else
                {
                    // With nothing to fetch, the remote description is saved so that the resource
                    // version copied in OnDownloadXmlComplete is recorded.
                    if (mGame != null)
                        mGame.WriteXml(mDataPath);
                    mComplete = true;
                }

            }
            else
            {

                if (mGame != null)
                    mGame.WriteXml(mDataPath);
                mComplete = true;
            }
        }
        catch (System.Exception ex)
        {
            Helper.LogError(ex.StackTrace);
        }
    }

    /// <summary>
    /// Handles one finished file from the list built in UpdateAssetbundle, then starts the next.
    /// </summary>
    private void OnDownloadAssetbundleComplete(GTFileDownloader.RequestState state, int size, string md5)
    {

        string tmpPath = GetTempFilePath(state.url, state.version, mGame);
        string filePath = GetFilePath(state.url, mGame);
        List<GTGamePackage.Resource> downloadList = state.info as List<GTGamePackage.Resource>;
        downloadList[0].downloaded = true;

        string verMd5 = Md5File(tmpPath);
        // Md5File returns null for a missing temp file, so that case also counts as a mismatch.
        // The file is deleted and fetched again from the start unless misStop is set, in which
        // case the update ends instead.
        if (verMd5 != md5)
        {
            Helper.LogError("download file md5 is failed url:" + state.url);
            if (File.Exists(tmpPath))
            {
                File.Delete(tmpPath);
            }
            if (!misStop)
            {
                mProgressSprite.fillAmount = 0f;
                fillAmount = mProgressSprite.fillAmount;
                Helper.Log("begind download assetbundl:" + downloadList[0].url);
                DonwloadFileWithVersion(downloadList[0].url, OnDownloadAssetbundleComplete, downloadList[0].version.ToString(), downloadList[0].size, downloadList[0].md5, downloadList);
            }
            else
            {
                mComplete = true;
            }
            return;
        }

        string dirPath = filePath.Substring(0, filePath.LastIndexOf('/'));
        if (!Directory.Exists(dirPath))
        {
            Directory.CreateDirectory(dirPath);
        }
       
        if (File.Exists(filePath))
        {
            File.Delete(filePath);
        }
        File.Move(tmpPath, filePath);

        Helper.Log("download finsh assetbundle file:" + filePath);
        if (mExist != null)
        {


            // Finds the saved entry with the same res/ key, so it is replaced rather than
            // duplicated.
            string path = state.url.Substring(state.url.LastIndexOf("/res/") + 1);
            int idx = -1;
            for (int i = 0; i < mExist.assetbundles.Count; i++)
            {
                string p = mExist.assetbundles[i].url.Substring(mExist.assetbundles[i].url.LastIndexOf("/res/") + 1);

                if (path == p)
                {
                    idx = i;
                    break;
                }
            }

            // Files ending in .zip are extracted next to themselves and then removed. The saved
            // list is updated only when that succeeds, but the XML is written either way.
            int aIdx = filePath.LastIndexOf(".");
            string t = filePath.Substring(aIdx, filePath.Length - aIdx);
            bool success = true;

            if (t == ".zip")
            {
                success = UnCommonZip(filePath);
            }
            if (!success)
            {
                Helper.LogError("unzip failed:" + filePath);
            }
            else if (idx < 0)
            {
                mExist.assetbundles.Add(downloadList[0]);
            }
            else
            {
                mExist.assetbundles[idx] = downloadList[0];
            }
            mExist.WriteXml(mDataPath);
        }

        // Dropping the head makes the next file the new head. The chain, and the update, end when
        // the list is empty or misStop is set.
        downloadList.RemoveAt(0);

        if (downloadList.Count > 0 && !misStop)
        {
            mProgressSprite.fillAmount = 0f;
            fillAmount = mProgressSprite.fillAmount;
            Helper.Log("begind download assetbundl:" + downloadList[0].url);
            DonwloadFileWithVersion(downloadList[0].url, OnDownloadAssetbundleComplete, downloadList[0].version.ToString(), downloadList[0].size, downloadList[0].md5, downloadList);
        }
        else
        {
            mComplete = true;
        }
    }

    /// <summary>
    /// Shows a wait indicator and fetches the configuration URL in a coroutine.
    /// </summary>
    void testload(string url)
    {
        Wait.startWait("get xml url");
        StartCoroutine(testLoadXML(url));
    }

    /// <summary>
    /// Downloads the configuration text with WWW, and an error ends the update without changes. On
    /// success, UrlKeeper parses the text and its updateXmlUrl is passed to handRequestXML, which
    /// expects the '#'-separated form.
    /// </summary>
    IEnumerator testLoadXML(string url)
    {
        WWW www = new WWW(url);

        yield return www;

        if (!string.IsNullOrEmpty(www.error))
        {
            Helper.LogError("testloadXML error:" + www.error);
            Wait.stopWait("get xml url");
            mComplete = true;
            yield break;
        }
        string testJson = www.text;
        GameApplicationInformation.getInstance().SendEvent((int)GameEventKeeper.updateResourceEvent.BEGIN_DOWNLOAD_TIME, 0, 0, false);
        UrlKeeper.singleton().parseData(testJson);      
        www.Dispose();
        handRequestXML(UrlKeeper.singleton().updateXmlUrl);
        Debug.LogError("xml url = " + UrlKeeper.singleton().updateXmlUrl);
        Wait.stopWait("get xml url");       
    }

    /// <summary>
    /// Returns an empty string; the actual result arrives asynchronously through testLoadXML.
    /// </summary>
    private string requestPackUrl()
    {
        string xmlUrl = m_XmlUrl;

        testload(xmlUrl);
        return string.Empty;
    }

    /// <summary>
    /// Returns UrlKeeper's wholeUrl.
    /// </summary>
    private string getPackUrl(bool isTest)
    {  
        string url = UrlKeeper.singleton().wholeUrl;

        return url;
    }

    /// <summary>
    /// Returns null for a missing file, which the callers compare against the expected hash.
    /// Otherwise it reads the whole file into memory, hashes it, and writes each byte as two
    /// lowercase hex digits. PadLeft turns a byte like 0x0A, printed as 'a', into '0a', so the
    /// result is always 32 characters.
    /// </summary>
    public static string Md5File(string path)
    {
        if (File.Exists(path) == false)
        {
            return null;
        }
        byte[] dataRead = File.ReadAllBytes(path);
        MD5 md5 = new MD5CryptoServiceProvider();
        byte[] relResult = md5.ComputeHash(dataRead);
        md5.Clear();
        StringWriter strBuilder = new StringWriter();
        for (int i = 0; i < relResult.Length; i++)
        {
            strBuilder.Write(relResult[i].ToString("x").PadLeft(2, '0'));
        }
        return strBuilder.ToString();
    }
}
