/*
 * Opens and closes a shift with the same steps: check the connection, pass the parameters
 * registered for that operation to the driver overload, add a line to the tape, refresh the full
 * status, and log the shift number from the refreshed status.
 */
using Open.Kkm.Base.Exceptions;
using Open.Kkm.Base.Params;
using Open.Kkm.Common.Enums;

namespace Open.Kkm.Base {
	public abstract partial class BaseKkm {
		#region ОТКРЫТИЕ/ЗАКРЫТИЕ СМЕНЫ

		/// <summary>
		/// Открыть смену
		/// </summary>
		public void OpenSmena() {
			try {
				Log.Info( "ОТКРЫТИЕ СМЕНЫ" );
				if ( !IsConnected() )
					throw new NotConnectedException();

				// делегирование операции открытия смены драйверу
				OpenSmena( ParamsRegistry.GetParams<KkmParamsList>( KkmParamTarget.OpenSmena ) );
				AddTextToTape( "ОТКРЫТИЕ СМЕНЫ" );

				// обновить статус
				RefreshStatus( StatusRefreshType.Full );
				Log.Info( "Завершено открытие смены №" + Status.SmenaShiftNumber );
			}
			finally {
				// The reset runs in finally, so parameters set for this operation do not carry
				// over to the next call, even when the connection check or the driver throws.
				ParamsRegistry.ResetParams( KkmParamTarget.OpenSmena );
			}
		}

		/// <summary>
		/// Закрыть смену (Z-отчет)
		/// </summary>
		public void CloseSmena() {
			try {
				Log.Info( "ЗАКРЫТИЕ СМЕНЫ" );
				if ( !IsConnected() )
					throw new NotConnectedException();

				// делегирование операции закрытия смены драйверу
				CloseSmena( ParamsRegistry.GetParams<KkmParamsList>( KkmParamTarget.CloseSmena ) );
				AddTextToTape( "ЗАКРЫТИЕ СМЕНЫ (Z-ОТЧЕТ)" );

				// обновить статус
				RefreshStatus( StatusRefreshType.Full );
				Log.Info( "Завершено закрытие смены №" + Status.SmenaShiftNumber );
			}
			finally {
				ParamsRegistry.ResetParams( KkmParamTarget.CloseSmena );
			}
		}

		#endregion
	}
}
