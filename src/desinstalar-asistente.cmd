@rem Desinstalador del asistente de Fenterex para Windows.
@powershell -NoProfile -ExecutionPolicy Bypass -File "%~dp0desinstalar-asistente.ps1"
