namespace Game.AldaRix.NetTestTool
{
    /// <summary>
    /// One parameter of a test packet. In plain mode, the values are joined with ':'.
    /// </summary>
    public class TCPSocketDataParmInfo
    {
        public string ParameyerType; // //不要名称省得以后忘记参数的类型了
        public string ParameyerDes;  //给参数用的
        public string ParameyerValue; //参数的值 如果发送的是结构体的话 这里就是结构体的序列化成Json的字符串


    }

}
