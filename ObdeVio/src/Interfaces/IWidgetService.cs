/*
 * Updates widget data from transaction headers, or from a title, subtitle and number, each with a
 * login flag, and refreshes a widget by name.
 */
using ObdeVio.DataContracts;

namespace ObdeVio.Interfaces
{
    public interface IWidgetService
    {
        public void UpdateWidgetDataTransaction(List<GetTransactionsHeader> items,bool islogged);
        public void UpdateWidgetData(string title, string subtitle, int number,bool islogged);
        public void RefreshWidget(string widget);
    }
};
