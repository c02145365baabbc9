using System.Security;

namespace DraveLio.IAP
{
    /// 추가한 결제사는 이 enum에 정상 결제 코드 순으로 추가
    public enum StoreType
    {
        /// <summary>
        /// Dummy is 0 and the default value, and every other value follows position.
        /// </summary>
        Dummy,
        GooglePlay,
        NMPay,
        TStore,
		NStore,
        Cayenne,
        TDP,
        FET,
        MOLWallet,
        OneTwoCall,
        TrueMoney,
        KakaoMarket
    }
}
