/*
 * Calls that fetch the player's values again, refill them, or use potions and items. Every Request
 * passes its call name, the request, true and ret straight to Post. None stores anything itself,
 * so applying a reloaded value is left to the callback.
 */
using System;

/// <summary>
/// Protocols that reload the player's values, recharge them, and use potions.
/// </summary>
public partial class HttpGameServer
{
    public class ProtocolReloadAll
    {
        public class Req { }

        public class Res : BaseRes
        {
            /// <summary>
            /// ReloadAll is the only call here whose answer declares fields: userInfo of type
            /// UserInfo and gameUser of type UserGame, both from DummyDataManager. The names run in
            /// the opposite order to their types, so check which is which when reading them.
            /// </summary>
            public DummyDataManager.UserInfo userInfo;
            public DummyDataManager.UserGame gameUser;
        }

        public static void Request(Req protocol, Action<Res> ret)
        {
            // Unlike Guild_MyGuildInfo, no shared state is updated on success; the callback gets
            // the fields and must apply them.
            Post("ReloadAll", protocol, true, ret);
        }
    }

    public class ProtocolReloadGold
    {
        /// <summary>
        /// The Gold, HeavenStone, Crystal, Cost and SpPotion reloads each send nothing and declare
        /// nothing on Res, so the callback receives only BaseRes.
        /// </summary>
        public class Req { }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("ReloadGold", protocol, true, ret);
        }
    }

    public class ProtocolReloadHeavenStone
    {
        public class Req { }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("ReloadHeavenStone", protocol, true, ret);
        }
    }

    public class ProtocolReloadCrystal
    {
        public class Req { }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("ReloadCrystal", protocol, true, ret);
        }
    }

    public class ProtocolReloadCost
    {
        public class Req { }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("ReloadCost", protocol, true, ret);
        }
    }

    public class ProtocolReloadSpPotion
    {
        public class Req { }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("ReloadSpPotion", protocol, true, ret);
        }
    }

    public class ProtocolRechargeLife
    {
        /// <summary>
        /// The recharge calls also send no fields: which value is refilled is chosen only by the
        /// call name, one per mode.
        /// </summary>
        public class Req { }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("RechargeLife", protocol, true, ret);
        }
    }

    public class ProtocolRechargePotion
    {
        public class Req { }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("RechargePotion", protocol, true, ret);
        }
    }

    public class ProtocolRechargeBattle1vs1
    {
        public class Req { }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("RechargeBattle1vs1", protocol, true, ret);
        }
    }

    public class ProtocolRechargeBattle3vs3
    {
        public class Req { }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("RechargeBattle3vs3", protocol, true, ret);
        }
    }

    public class ProtocolRechargeBossraid
    {
        public class Req { }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("RechargeBossraid", protocol, true, ret);
        }
    }

    /// <summary>
    /// RechargeBossraid and RechargeRealBossraid are separate calls with identical empty shapes,
    /// chosen only by name.
    /// </summary>
    public class ProtocolRechargeRealBossraid
    {
        public class Req { }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("RechargeRealBossraid", protocol, true, ret);
        }
    }

    public class Protocols_UseItem
    {
        public class Req
        {
            /// <summary>
            /// UseItem sends only gameMode as an int; the item itself is not named in the request.
            /// </summary>
            public int gameMode;
        }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("UseItem", protocol, true, ret);
        }
    }

    public class Protocols_UseStaminaPotion
    {
        /// <summary>
        /// Stamina potion use takes no fields at all.
        /// </summary>
        public class Req { }

        public class Res : BaseRes { }

        public static void Request(Req protocol, Action<Res> ret)
        {
            Post("UseStaminaPotion", protocol, true, ret);
        }
    }
}
