/*
 * Pairs a display label with a predicate that selects notification list items.
 */
using System;

namespace AdminTools.ViewModels;

public record NotificationsListMode(
    string Text,
    Func<NotificationsListItemViewModel, bool> Filter);
