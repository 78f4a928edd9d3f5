/*
 * Keeps a list of model observers and sends model notifications to them. AddObserver and
 * RemoveObserver match entries by the notification interface reference. AddObserver throws rather
 * than register the same interface twice. NotifyObservers calls each registered observer in list
 * order, reports any callback that throws using its stored description, and then drops that
 * observer. TObserverObject pairs a notification interface with its description; the caller owns
 * the list.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;

namespace CYVEVIAModelUnit {
    [TUnitNameAttribute("CYVEVIAModelUnit")]
    public class TMEPModelUtil {
        public static void AddObserver(TObjectList ObserverList,
          DataModelTypes.IMEPModelNotification Notification, string Description) {
            // Linear scan by interface reference, so registering the same interface again throws
            // even under a different description.
            int Index;
            for(Index = 0; Index < ObserverList.Count; Index++) {
                TObserverObject observerItem = (TObserverObject)ObserverList[Index];
                if(observerItem.Notification == Notification) {
                    throw new Exception(String.Format(
                      "Observer {0} has already been added in TMEPModel.AddObserver.",
                      Description));
                }
            }
            ObserverList.Add(new TObserverObject(Notification, Description));
        }

        public static void RemoveObserver(TObjectList ObserverList,
          DataModelTypes.IMEPModelNotification Notification) {
            int Index;
            // Stops at the first match; an interface that is not in the list leaves it unchanged.
            for(Index = 0; Index < ObserverList.Count; Index++) {
                TObserverObject observerItem = (TObserverObject)ObserverList[Index];
                if(observerItem.Notification == Notification) {
                    ObserverList.Delete(Index);
                    break;
                }
            }
        }

        public static void NotifyObservers(TObjectList ObserverList, object Sender,
          int Command, object Value) {
            for(int i = 0; i < ObserverList.Count; i++) {
                try {
                    ((TObserverObject)ObserverList[i]).Notification
                      .ModelNotification(Sender, Command, Value);
                } catch(Exception e) {
                    // Reports error 1000 with the observer's description and the exception
                    // message.
                    CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(
                      CYVEVIAMessagesUnit.TErrMsgKind.Error, 1000,
                      Borland.Vcl.Units.SysUtils.Format(DataModelStrings.Units.DataModelStrings.ErrNotifyObserverException,
                        new object[] { ((TObserverObject)ObserverList[i]).Description, e.Message }),
                        "", "");

                    // Remove the observer object so the error message does not appear
                    // on every access / modifying the model
                    ObserverList.Delete(i);
                    // Deleting moves the next observer down to index i, so the counter steps back
                    // to visit it: with A, B, C and B throwing, C moves to index 1 and is still
                    // notified.
                    i--;
                }
            }
        }
    }

    internal class TObserverObject {
        public DataModelTypes.IMEPModelNotification Notification;
        public string Description;

        public TObserverObject(DataModelTypes.IMEPModelNotification aNotification,
          string aDescription) {
            Notification = aNotification;
            Description = aDescription;
        }
    }
}
