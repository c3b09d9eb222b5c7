/*
 * Defines a stored payment record and its singleton table. A record holds the store transaction
 * and product details, prices as strings, the credited moneyType and moneyAmount, the time, and
 * the client and deploy versions. It also holds flags for whether it was sent onward and whether
 * cheating was detected. The table keeps records only by Id and builds no index.
 */
using System.Collections.Generic;
using System.Reflection;
using engine.data;
using ProtoBuf;


[Obfuscation(Exclude = true)]
[ProtoContract(SkipConstructor = true)]
public sealed class UserPaymentsData : UserLocalData
{
    [ProtoMember(1, IsRequired = true)]
    public override int Id { get; set; }


    /// <summary>
    /// IsRequired = true makes protobuf-net write every member even when it holds its default
    /// value, so false flags, zero amounts and empty strings are stored too.
    /// </summary>
    [ProtoMember(2, IsRequired = true)]
    public string transactionId;


    [ProtoMember(3, IsRequired = true)]
    public int responceCode;


    [ProtoMember(4, IsRequired = true)]
    public bool isSuccess;


    [ProtoMember(5, IsRequired = true)]
    public string productId;


    [ProtoMember(6, IsRequired = true)]
    public string displayName;


    [ProtoMember(7, IsRequired = true)]
    public string localizedPrice;


    [ProtoMember(8, IsRequired = true)]
    public string currencyCode;


    [ProtoMember(9, IsRequired = true)]
    public string actualPrice;


    [ProtoMember(10, IsRequired = true)]
    public double time;


    [ProtoMember(11, IsRequired = true)]
    public string clientVersion;


    [ProtoMember(12, IsRequired = true)]
    public string deployVersion;


    [ProtoMember(13, IsRequired = true)]
    public MoneyType moneyType;


    [ProtoMember(14, IsRequired = true)]
    public int moneyAmount;


    [ProtoMember(15, IsRequired = true)]
    public bool isSentToServer;


    [ProtoMember(16, IsRequired = true)]
    public bool isSentToFlurry;


    [ProtoMember(17, IsRequired = true)]
    public bool isCheatDetected;

}

[Obfuscation(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class UserPaymentsStorageData : UserLocalStorageData<UserPaymentsData>
{
    public static UserPaymentsStorageData Get
    {
        get { return _instance ?? (_instance = new UserPaymentsStorageData()); }
    }

    [ProtoMember(1, IsRequired = true)]
    public Dictionary<int, UserPaymentsData> Data
    {
        get { return _objects; }
        set { _objects = value; }
    }

    static UserPaymentsStorageData _instance;
}
