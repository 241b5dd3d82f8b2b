/*
 * Serves as a base control for wizard pages. A derived page calls the protected *_EventInvoke
 * helpers to ask whoever subscribed to its events to do one of three things: enable or show the
 * Annulla, Indietro, Avanti and Fine buttons, switch or restore the previous or next page by name,
 * or hand back an object. In the other direction, the subscriber calls the virtual
 * Button...Pressed methods, ActivationNotify and Reset on the page. No state is kept here. Every
 * handler field starts null until something subscribes, so the invoke helpers do nothing until a
 * page's events are wired.
 */
using System.Windows.Forms;

namespace ExpoCanina
{
   public class WizardPage : UserControl
   {

      #region DELEGATES

      /// <summary>
      /// Every delegate carries a sender UserControl that the caller supplies rather than one taken
      /// from the event's owner, so a single handler can serve several pages and tell them apart.
      /// </summary>
      public delegate void ButtonAnnullaEnabled_Delegate(bool enabled, UserControl sender);
      public delegate void ButtonIndietroEnabled_Delegate(bool enabled, UserControl sender);
      public delegate void ButtonAvantiEnabled_Delegate(bool enabled, UserControl sender);
      public delegate void ButtonFineEnabled_Delegate(bool enabled, UserControl sender);
      public delegate void ButtonAnnullaVisible_Delegate(bool visible, UserControl sender);
      public delegate void ButtonIndietroVisible_Delegate(bool visible, UserControl sender);
      public delegate void ButtonAvantiVisible_Delegate(bool visible, UserControl sender);
      public delegate void ButtonFineVisible_Delegate(bool visible, UserControl sender);
      /// <summary>
      /// The name identifies the page to switch to; how it is matched is left entirely to the
      /// subscriber.
      /// </summary>
      public delegate void ChangePreviousPage_Delegate(string name, UserControl sender);
      public delegate void ChangeNextPage_Delegate(string name, UserControl sender);
      public delegate void RestorePreviousPage_Delegate(UserControl sender);
      public delegate void RestoreNextPage_Delegate(UserControl sender);

      /// <summary>
      /// Unlike the other delegates, this one returns a value, so a page can pull an object from
      /// its subscriber instead of only notifying it.
      /// </summary>
      public delegate object GetFillingObjectReference_Delegate(UserControl sender);

      #endregion


      #region EVENTS

      public event ButtonAnnullaEnabled_Delegate ButtonAnnullaEnabled_Event;

      protected void ButtonAnnullaEnabled_EventInvoke(bool enabled, UserControl sender)
      {
         // Raising an event that has no subscribers would throw NullReferenceException, so this
         // helper and each one below checks first and silently does nothing when nobody listens.
         if (ButtonAnnullaEnabled_Event != null)
            ButtonAnnullaEnabled_Event(enabled, sender);
      }

      public event ButtonIndietroEnabled_Delegate ButtonIndietroEnabled_Event;

      protected void ButtonIndietroEnabled_EventInvoke(bool enabled, UserControl sender)
      {
         if (ButtonIndietroEnabled_Event != null)
            ButtonIndietroEnabled_Event(enabled, sender);
      }

      public event ButtonAvantiEnabled_Delegate ButtonAvantiEnabled_Event;

      protected void ButtonAvantiEnabled_EventInvoke(bool enabled, UserControl sender)
      {
         if (ButtonAvantiEnabled_Event != null)
            ButtonAvantiEnabled_Event(enabled, sender);
      }

      public event ButtonFineEnabled_Delegate ButtonFineEnabled_Event;

      protected void ButtonFineEnabled_EventInvoke(bool enabled, UserControl sender)
      {
         if (ButtonFineEnabled_Event != null)
            ButtonFineEnabled_Event(enabled, sender);
      }

      public event ButtonAnnullaVisible_Delegate ButtonAnnullaVisible_Event;

      protected void ButtonAnnullaVisible_EventInvoke(bool visible, UserControl sender)
      {
         if (ButtonAnnullaVisible_Event != null)
            ButtonAnnullaVisible_Event(visible, sender);
      }

      public event ButtonIndietroVisible_Delegate ButtonIndietroVisible_Event;

      protected void ButtonIndietroVisible_EventInvoke(bool visible, UserControl sender)
      {
         if (ButtonIndietroVisible_Event != null)
            ButtonIndietroVisible_Event(visible, sender);
      }

      public event ButtonAvantiVisible_Delegate ButtonAvantiVisible_Event;

      protected void ButtonAvantiVisible_EventInvoke(bool visible, UserControl sender)
      {
         if (ButtonAvantiVisible_Event != null)
            ButtonAvantiVisible_Event(visible, sender);
      }

      public event ButtonFineVisible_Delegate ButtonFineVisible_Event;

      protected void ButtonFineVisible_EventInvoke(bool visible, UserControl sender)
      {
         if (ButtonFineVisible_Event != null)
            ButtonFineVisible_Event(visible, sender);
      }

      public event ChangePreviousPage_Delegate ChangePreviousPage_Event;

      protected void ChangePreviousPage_EventInvoke(string name, UserControl sender)
      {
         if (ChangePreviousPage_Event != null)
            ChangePreviousPage_Event(name, sender);
      }

      public event ChangeNextPage_Delegate ChangeNextPage_Event;

      protected void ChangeNextPage_EventInvoke(string name, UserControl sender)
      {
         if (ChangeNextPage_Event != null)
            ChangeNextPage_Event(name, sender);
      }

      public event RestorePreviousPage_Delegate RestorePreviousPage_Event;

      protected void RestorePreviousPage_EventInvoke(UserControl sender)
      {
         if (RestorePreviousPage_Event != null)
            RestorePreviousPage_Event(sender);
      }

      public event RestoreNextPage_Delegate RestoreNextPage_Event;

      protected void RestoreNextPage_EventInvoke(UserControl sender)
      {
         if (RestoreNextPage_Event != null)
            RestoreNextPage_Event(sender);
      }

      public event GetFillingObjectReference_Delegate GetFillingObjectReference_Event;

      protected object GetFillingObjectReference_EventInvoke(UserControl sender)
      {
         // With several handlers attached, a multicast delegate returns only the last handler's
         // result. With none attached, the page gets null and must cope with that.
         if (GetFillingObjectReference_Event != null)
            return GetFillingObjectReference_Event(sender);
         return null;
      }

      #endregion

      /// <summary>
      /// The base accepts every press by returning true. A derived page overrides these methods to
      /// return another value, and the caller receives that result and decides what it means.
      /// </summary>
      public virtual bool ButtonAnnullaPressed()
      {
         return true;
      }

      public virtual bool ButtonFinishPressed()
      {
         return true;
      }

      public virtual bool ButtonNextPressed()
      {
         return true;
      }

      public virtual bool ButtonPrevPressed()
      {
         return true;
      }

      /// <summary>
      /// Both hooks are empty, so a page that needs no work on activation or reset inherits a
      /// no-op. When they are called depends on the subscriber.
      /// </summary>
      public virtual void ActivationNotify()
      {
      }

      public virtual void Reset()
      {
      }

   }
}
