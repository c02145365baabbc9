using UnityEngine;
using TWCore;
using ObjectIndicate;
using ActorStateTransition;
