using ZalbeRia;

public static class ResourcesPath{

	//最基本的地址
	public static readonly string dataPath = Application.persistentDataPath;	//数据目录文件夹路径
	public static readonly string streamingAssetsPath = Application.streamingAssetsPath;//流动资源文件夹路径

	#if UNITY_WEBGL
	public const string PlatformKey = "WebGL";
	#elif UNITY_IPHONE
	public const string PlatformKey = "iOS";
	#elif UNITY_ANDROID
	public const string PlatformKey = "Android";
	#elif UNITY_STANDALONE_WIN
	public const string PlatformKey = "Windows";
	#elif UNITY_STANDALONE_OSX
	public const string PlatformKey = "MacOSX";
	#elif UNITY_STANDALONE
	public const string PlatformKey = "Standalone";
	#elif UNITY_BLACKBERRY
        public const string PlatformKey = "BlackBerry";
	#else
	public const string PlatformKey = "Unknown";
	#endif
	

	

	//写入目录
	public static readonly string WritePath = dataPath+"/"+PlatformKey+"/";//写地址	
	
	//本地资源文件夹路径
	public static readonly string LocalBasePath = (streamingAssetsPath.Contains("://") ? "" : "file://") + streamingAssetsPath +"/"+PlatformKey+"/";
	public static readonly string LocalDataPath = LocalBasePath+PlatformKey+".bm";
	//临时数据
	public static readonly string LocalTempPath = "file://" + WritePath;
}
