/*
 * Popup icons; aliases such as Report, Fail and Info map onto base values.
 */
namespace Burners.Widgets {
    public enum MessagePopupIcon { None, Error, Warning, Information, Question,
        Report = Error, Info = Information, Fail = Error, Exclamation = Warning }
}
