/*
 * Delegate that tests one TMenuItem and returns true or false.
 */
using Borland.Vcl;

delegate bool MenuItemPredicate (TMenuItem item);
