/*
 * Holds the descriptive data for one device model: the model, its config source, service profile,
 * title, description, version, author and source, each behind a plain get/set pair. The model can
 * only be set by the constructor. The constructor also sets an empty title, version 0.0.0 and a
 * registry profile. Range, description, author and source stay null until their setters are
 * called.
 */
using System;
using BFDX.DP015P2;

public sealed partial class ModelMetadata
{
	private DeviceDescriptor model;

	private ConfigSource range;

	private ServiceProfile functions;

	private string title;

	private string description;

	private Version version;

	private string author;

	private string source;

	public ModelMetadata(DeviceDescriptor value)
	{
		SetModel(value);
		SetTitle(string.Empty);
		SetVersion(new Version(0, 0, 0));
		// This is only a default, and any later SetFunctions call replaces it.
		SetFunctions(ProviderRegistry.Provider07);
	}

	public DeviceDescriptor GetModel()
	{
		return model;
	}

	private void SetModel(DeviceDescriptor value)
	{
		model = value;
	}

	public ConfigSource GetRange()
	{
		return range;
	}

	public void SetRange(ConfigSource value)
	{
		range = value;
	}

	public ServiceProfile GetFunctions()
	{
		return functions;
	}

	public void SetFunctions(ServiceProfile value)
	{
		functions = value;
	}

	public string GetTitle()
	{
		return title;
	}

	public void SetTitle(string value)
	{
		title = value;
	}

	public string GetDescription()
	{
		return description;
	}

	public void SetDescription(string value)
	{
		description = value;
	}

	public Version GetVersion()
	{
		return version;
	}

	public void SetVersion(Version value)
	{
		version = value;
	}

	public string GetAuthor()
	{
		return author;
	}

	public void SetAuthor(string value)
	{
		author = value;
	}

	public string GetSource()
	{
		return source;
	}

	public void SetSource(string value)
	{
		source = value;
	}
}
