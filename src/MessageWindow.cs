/*
 * Holds the message window's caption, text and button labels, plus the button's click handler.
 */
using UnityEngine;

public class MessageWindow : MonoBehaviour{
public UILabel Caption;
public UILabel Text;
public UILabel Buton;
public MessageOK ButtonClick;
}
