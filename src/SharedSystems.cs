/*
 * Enumeration naming the game's shared systems, with values counting up from zero in declaration
 * order.
 */
using UnityEngine;

public class SharedSystems
{
    public enum Systems
    {
        KANGA,
        OS_MESSAGES,
        HTTP_REQUEST,
        HTTP_RESPONSE,
        HTTP_PRETTY_RESPONSE,
        SERVER_OBJECT,
        SERVER_CACHE,
        ANALYTICS,
        UA_ANALYTICS,
        AUDIO,
        SCREEN_MANAGER,
        POPUP_MANAGER,
        DRAG_AND_DROP,
        QUEST,
        UIIMAGE_PICKER,
        CAMERA_FEED,
        CORE,
        WEB_IMAGE,
        FACEBOOK_HELPER,
        MARKET,
        ADS,
        GDPR,
        TEXT_MANAGER,
        APPS_FLYER,
        DEBUG_UTILS,
        MENU_MEDIATOR,
        NOTIFICATIONS,
        SAVE_DATA,
        EVERYPLAY,
        CROSS_PROMOTION,
        GAME_SETTINGS,
        MUTATION_HISTORY,
        SPECIAL_OFFER,
        XPSYSTEM,
        ECONOMY,
        THEME_MANAGER,
        /// <summary>
        /// MAX_SYSTEMS is last, so its value equals the number of systems listed before it, and new
        /// entries go above it to keep that true.
        /// </summary>
        MAX_SYSTEMS,
    }
    
}
