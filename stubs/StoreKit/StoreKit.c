/* Stand-in for the iOS StoreKit plug-in that Unity links into the game. There is no iOS device or
   App Store here: every purchase is unpaid and there is nothing to restore. Answers go back through
   the UnitySendMessage handed over at start, to the object named IOS_StoreKitManager. */

typedef void (*UnitySendMessageFunc)(const char *objectName, const char *methodName, const char *message);

static UnitySendMessageFunc UnitySendMessage;

void _setUnitySendMessage(UnitySendMessageFunc sendMessage) { UnitySendMessage = sendMessage; }

void _purchaseItem(const char *inApp_id) { UnitySendMessage("IOS_StoreKitManager", "InAppFailed", inApp_id); }

void _restoreNonConsumableItems(void) { UnitySendMessage("IOS_StoreKitManager", "RestoreFailed", ""); }
