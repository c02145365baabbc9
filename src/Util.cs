/*
 * Turns server times in milliseconds since the Unix epoch into local or UTC DateTime values, and
 * finds a named object below a parent by depth-first search.
 */
using System;
using UnityEngine;

namespace Util
{
    /// <summary>
    /// Server times are milliseconds since 1970-01-01 UTC.
    /// </summary>
    public static class UtilTime
    {
        public static DateTime ConvertLocalTime(long serverTime)
        {
            // Converts through this device's time zone, so one serverTime reads differently on
            // devices in different zones.
            return DateTimeOffset.FromUnixTimeMilliseconds(serverTime).LocalDateTime;
        }

        public static DateTime ConvertUtcTime(long serverTime)
        {
            return DateTimeOffset.FromUnixTimeMilliseconds(serverTime).UtcDateTime;
        }
    }

    public static class ObjectFunc
    {
        /// <summary>
        /// The first object named name below parent, at any depth, or null.
        /// </summary>
        public static GameObject GetGameObjectInGameObject(GameObject parent, string name)
        {
            for (int i = 0; i < parent.transform.childCount; i++)
            {
                GameObject child = parent.transform.GetChild(i).gameObject;
                if (child.name == name)
                    return child;
                // A child's whole subtree is searched before its next sibling, so a deep match
                // under an earlier child wins over a later sibling; parent itself is never
                // compared.
                GameObject found = GetGameObjectInGameObject(child, name);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
