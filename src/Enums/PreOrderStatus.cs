namespace Weltetor.Wildcat.Domain.Abstractions.Enums
{
    /// <summary>
    /// Values start at 1, so default(PreOrderStatus) is 0 and matches no named stage; an unset
    /// status stays distinguishable. Keep existing numbers, since stored or transmitted values
    /// depend on them.
    /// </summary>
    public enum PreOrderStatus
    {
        /// <summary>
        /// Бронь создана
        /// </summary>
        Created = 1,

        /// <summary>
        /// Бронь активирована
        /// </summary>
        Activated = 2,

        /// <summary>
        /// Бронь стартовала, но это текущее время до старта брони
        /// </summary>
        Started = 3,

        /// <summary>
        /// Бронь стартовала, но пользователь не активировал её
        /// </summary>
        Waiting = 4,

        /// <summary>
        /// Бронь выполняется
        /// </summary>
        Pending = 5,

        /// <summary>
        /// Бронь завершена
        /// </summary>
        Completed = 6
    }
}
