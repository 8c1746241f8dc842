/*
 * Describes an award box in the fly game and loads its model asynchronously. BoxGameData holds the
 * spawn values, which must be set before Start. FlyGameAwardBox looks up a FubenBoxVO config by
 * ExtensionID and starts a resource loader for it. The loader's callback places the model, or
 * throws it away if Destroy already ran.
 */
using AldaRix.GameLogic;
using ZalbeRia;
using AldaRix.GameCore;

namespace AldaRix.FlyGame
{
    public class BoxGameData
    {
        public long RoleID;
        public int ExtensionID;

        public Vector3 WorldLocation;
        public Vector3 TrackLocation;

        public BoxGameData()
        {            
        }
    }

    public class FlyGameAwardBox : FlyGameEntity
    {
        /// <summary>
        /// Read by Start and by the load callback. Destroy sets it to null, so the callback must
        /// check mIsAlive before using it.
        /// </summary>
        public BoxGameData Data;
        public FubenBoxVO Config;
        public GameObject mBoxObject;
        public MonsterNPCResLoader mLoader;

        public void Start()
        {
            mIsAlive = true;

            // A missing config means no loader is created and the box stays alive with no model.
            Config = ConfigVO<FubenBoxVO>.Instance.GetData(Data.ExtensionID);

            if(Config != null)
            {
                MonsterNPCLoaderData ldata = new MonsterNPCLoaderData();
                ldata.resName = Config.ResName;
                mLoader = new MonsterNPCResLoader(ldata, OnBoxLoadCompleted);
            }
        }

        public void Destroy()
        {
            mIsAlive = false;

            if (mLoader != null)
            {
                mLoader.Stop();
                mLoader = null;
            }

            if(mBoxObject != null)
            {
                mBoxObject.Destroy();
                mBoxObject = null;
            }

            Data = null;
            Config = null;
        }

        public void OnBoxLoadCompleted(GameObject go)
        {
            // The loader has finished, so it is cleared here and Destroy does not try to stop it.
            mLoader = null;
            if (!go)
                return;

            // Destroy ran while the load was pending and has already nulled Data and Config, so
            // the late model is destroyed instead of placed.
            if(!mIsAlive)
            {
                go.Destroy();
                return;
            }

            mBoxObject = go;
            // Moves the model down the z axis by the config's CenterOffset. For example, a
            // WorldLocation z of 500 with CenterOffset 50 puts the model at z 450.
            mBoxObject.cachedTransform.position = Data.WorldLocation - new Vector3(0, 0, Config.CenterOffset);
        }
    }


}
