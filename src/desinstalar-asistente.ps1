# Desinstalador del asistente de Fenterex: borra la carpeta de datos de Fenterex.
Remove-Item -Recurse -Force -Path (Join-Path ([Environment]::GetFolderPath('CommonApplicationData')) 'Fenterex')
